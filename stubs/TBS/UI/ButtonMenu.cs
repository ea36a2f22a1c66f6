// Replacement for the maker's TBS framework: a page's bottom menu (the buttons under a page).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TBS.Forms
{
    public class ButtonMenu
    {
        public ButtonMenuItemCollection Items { get; } = new ButtonMenuItemCollection();

        public void Refresh()
        {
            foreach (ButtonMenuItem item in Items)
            {
                item.RefreshFunction?.Invoke(item);
            }
        }
    }

    public class ButtonMenuItemCollection : Collection<ButtonMenuItem>
    {
        public ButtonMenuItem Add(string text, EventHandler click)
        {
            ButtonMenuItem item = new ButtonMenuItem(text);
            item.Click += click;
            Add(item);
            return item;
        }
    }

    public class ButtonMenuItem
    {
        private bool m_visible = true;

        public ButtonMenuItem(string text)
        {
            Button = new Button { Text = text, AutoSize = true, MinimumSize = new Size(80, 26), UseVisualStyleBackColor = true };
            Button.Click += (s, e) => Click?.Invoke(this, e);
        }

        internal Button Button { get; }

        public bool DockLeft { get; set; }

        public bool Enabled
        {
            get { return Button.Enabled; }
            set { Button.Enabled = value; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                Button.Visible = value;
                Button.Parent?.PerformLayout();
            }
        }

        public Action<ButtonMenuItem> RefreshFunction { get; set; }

        public event EventHandler Click;
    }

    /// <summary>The panel a Navigator shows a page's bottom menu in: DockLeft buttons on the left, the others on the right.</summary>
    internal class ButtonMenuPanel : Panel
    {
        private const int Gap = 8;
        private readonly ButtonMenu m_menu;

        public ButtonMenuPanel(ButtonMenu menu)
        {
            m_menu = menu;
            Dock = DockStyle.Bottom;
            Height = 44;
            foreach (ButtonMenuItem item in menu.Items)
            {
                Controls.Add(item.Button);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            int left = Gap;
            foreach (ButtonMenuItem item in m_menu.Items.Where(x => x.DockLeft && x.Visible))
            {
                item.Button.Location = new Point(left, (Height - item.Button.Height) / 2);
                left += item.Button.Width + Gap;
            }

            int right = ClientSize.Width - Gap;
            foreach (ButtonMenuItem item in m_menu.Items.Where(x => !x.DockLeft && x.Visible).Reverse())
            {
                right -= item.Button.Width;
                item.Button.Location = new Point(right, (Height - item.Button.Height) / 2);
                right -= Gap;
            }
        }
    }
}
