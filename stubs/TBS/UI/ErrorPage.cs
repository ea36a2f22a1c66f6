// Replacement for the maker's TBS framework: a page listing exceptions.
using System;
using System.Linq;
using System.Windows.Forms;

namespace TBS.Forms
{
    public class ErrorPage : Page
    {
        public ErrorPage(Exception[] exceptions)
        {
            Title = "Errors";
            TextBox text = new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Text = string.Join(Environment.NewLine + Environment.NewLine, exceptions.Select(x => x.ToString()))
            };
            Controls.Add(text);
            BottomMenu.Items.Add("Back", (s, e) => Close());
        }
    }
}
