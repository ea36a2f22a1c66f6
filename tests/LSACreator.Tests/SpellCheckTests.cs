/*
 * Writes a tiny dictionary for fy-NL into the Dictionaries folder beside the tests and shows a
 * SpellCheckTextBox on a form. It then reads the colour of single characters in the box's inner
 * RichTextBox to see which words were marked red, first for that culture and then for one without
 * dictionary files.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LSACreator.Forms.Controls;
using Xunit;

namespace LSACreator.Tests
{
    public class SpellCheckTests
    {
        [Fact]
        public void Culture_WithItsDictionary_MarksMisspelledWord_WithoutOne_ChecksNothing()
        {
            // Frisian and Maltese: cultures that no other test loads (the box remembers what it found for a culture)
            string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dictionaries");
            Directory.CreateDirectory(directory);
            // The affix file only declares UTF-8; the word list's first line is its count, 2. The
            // file names use an underscore where the culture name uses a hyphen.
            File.WriteAllText(Path.Combine(directory, "fy_NL.aff"), "SET UTF-8\n");
            File.WriteAllText(Path.Combine(directory, "fy_NL.dic"), "2\nhello\nworld\n");

            try
            {
                using (Form form = new Form())
                {
                    // In hello wrold world, index 2 is in hello, 8 is in wrold and 14 is in world;
                    // only wrold is missing from the word list.
                    SpellCheckTextBox box = new SpellCheckTextBox { Dock = DockStyle.Fill, Text = "hello wrold world" };
                    form.Controls.Add(box);
                    form.Show();
                    RichTextBox text = box.Controls.OfType<RichTextBox>().Single();

                    box.Culture = CultureInfo.GetCultureInfo("fy-NL");
                    Assert.Equal(Color.Red, ColorAt(text, 8));
                    Assert.NotEqual(Color.Red, ColorAt(text, 2));
                    Assert.NotEqual(Color.Red, ColorAt(text, 14));

                    // mt-MT has no files, so the earlier red mark must be cleared.
                    box.Culture = CultureInfo.GetCultureInfo("mt-MT");
                    Assert.NotEqual(Color.Red, ColorAt(text, 8));
                }
            }
            finally
            {
                // The files are removed even when an assertion fails; the folder itself stays.
                File.Delete(Path.Combine(directory, "fy_NL.aff"));
                File.Delete(Path.Combine(directory, "fy_NL.dic"));
            }
        }

        private static Color ColorAt(RichTextBox text, int index)
        {
            // Pending messages are processed first so that marking started by the culture change
            // has run. Selecting one character makes SelectionColor that character's colour.
            Application.DoEvents();
            text.Select(index, 1);
            return text.SelectionColor;
        }
    }
}
