/*
 * Drives Windows Forms dialogs from a timer so a test can act while a modal window blocks. Gui.Run
 * starts a 50 ms timer whose ticks run the steps in order, retrying any step that returns false,
 * then calls the action that opens the window, and at the end asserts that every step ran. The
 * dictionary test adds a tab-separated file through the page's file dialog, sets its target
 * language and leaves the editor with OK, then checks the file and the settings. A second dialog
 * changes the language and is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LSACreator.Forms.Pages;
using LSACreator.Models.Settings;
using TBS.Forms;
using Xunit;

namespace LSACreator.Tests
{
    // Drives modal windows as a user would: a timer performs the steps in order while the action shows them.
    internal static class Gui
    {
        /// <summary>
        /// The timer is a Windows Forms timer, so it ticks only while the action pumps messages,
        /// for example inside ShowDialog; an action that returns at once leaves the steps unrun and
        /// the final assertion fails.
        /// </summary>
        public static void Run(Action action, params Func<bool>[] steps)
        {
            int next = 0;
            // Past 30 seconds no more steps run: each tick disposes the latest modal form until
            // the action returns, and the count check then fails.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if (DateTime.Now > deadline)
                    {
                        // give up: close the windows one by one, the latest first
                        Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal)?.Dispose();
                    }
                    else if (next < steps.Length)
                    {
                        // next is advanced before the step runs, so a tick arriving while the step
                        // is still running moves on instead of repeating it. A false result sets
                        // next back, so that step is tried again on a later tick, e.g.
                        // Click("Add") until the button shows.
                        int step = next++;
                        if (!steps[step]())
                            next = step;
                    }
                };
                timer.Start();
                action();
            }
            Assert.Equal(steps.Length, next);
        }

        // Pumps messages until the condition holds (background work completes on the UI thread)
        public static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < deadline)
            {
                // DoEvents lets queued UI-thread work run between checks; the final assert
                // evaluates the condition again, so a timeout fails the test.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// The last visible entry of Application.OpenForms is taken as the window in front; null
        /// when none is visible.
        /// </summary>
        public static Form TopForm => Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);

        public static T Find<T>(string name) where T : Control
        {
            Form form = TopForm;
            return form == null ? null : form.Controls.Find(name, true).OfType<T>().FirstOrDefault();
        }

        public static Func<bool> Click(string text)
        {
            return () =>
            {
                Form form = TopForm;
                // Only a button whose text matches exactly and that is visible and enabled counts;
                // otherwise the step returns false and Run retries it.
                Button button = form == null ? null : All(form).OfType<Button>().FirstOrDefault(x => x.Text == text && x.Visible && x.Enabled);
                // clicked from the message loop, not from the timer's tick: Mono's timer doesn't tick again while its tick runs a dialog
                button?.BeginInvoke(new Action(button.PerformClick));
                return button != null;
            };
        }

        public static Func<bool> Do(Action action)
        {
            return () => { action(); return true; };
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in All(control))
                    yield return child;
            }
        }
    }

    public class DialogTests
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        [Fact]
        public void DictionarySettingsPage_KeepsAddedDictionaryOnOk_AndChangesNothingOnCancel()
        {
            // One entry, source Hello and translation Hallo; after the editor's OK the file must
            // still hold exactly that line.
            string file = Path.Combine(TestLibrary.TempDirectory(), "de.txt");
            File.WriteAllText(file, "Hello\tHallo\r\n");
            DictionaryTranslatorSettings settings = new DictionaryTranslatorSettings();

            DictionarySettingsPage page = new DictionarySettingsPage(settings);
            Gui.Run(() => page.ShowDialog(),
                Gui.Click("Add"),
                () =>
                {
                    // the file dialog: its file name box
                    ComboBox name = Gui.TopForm is Navigator ? null : Gui.All(Gui.TopForm).OfType<ComboBox>().FirstOrDefault(x => x.GetType() == typeof(ComboBox) && x.DropDownStyle == ComboBoxStyle.DropDown);
                    // Stays false while the page's Navigator is still in front or no such box
                    // exists yet, so Run waits for the dialog.
                    if (name == null)
                        return false;
                    name.Text = file;
                    return true;
                },
                Gui.Click("Open"),
                () =>
                {
                    // once the file dialog has returned and the dictionary is listed and selected
                    if (!(Gui.TopForm is Navigator) || Gui.Find<ListView>("LV_Dictionaries").SelectedItems.Count == 0)
                        return false;
                    Gui.Find<ComboBox>("CB_TargetLanguage").SelectedItem = German;
                    return true;
                },
                // its editor: the empty last row entered and left without a source, then OK
                Gui.Click("Edit"),
                () =>
                {
                    DataGridView grid = Gui.Find<DataGridView>("DGV_Dictionary");
                    // Null until the editor's window is in front, so the step waits for it.
                    if (grid == null)
                        return false;
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                    return true;
                },
                Gui.Click("OK"),
                () => Gui.Find<ListView>("LV_Dictionaries") != null,
                Gui.Click("OK"));
            Assert.Equal("Hello\tHallo", File.ReadAllText(file).Trim());

            DictionaryInfo info = settings.Dicionaries.Single();
            Assert.Equal(file, info.DictionaryFilePath);
            Assert.True(CultureHelper.IsNeutralLanguage(info.SourceLanguage));
            Assert.Equal(German, info.TargetLanguage);

            page = new DictionarySettingsPage(settings);
            Gui.Run(() => page.ShowDialog(),
                Gui.Do(() => Gui.Find<ListView>("LV_Dictionaries").Items[0].Selected = true),
                Gui.Do(() => Gui.Find<ComboBox>("CB_TargetLanguage").SelectedItem = CultureInfo.GetCultureInfo("fr-FR")),
                Gui.Click("Cancel"));
            // Cancel must leave the very same DictionaryInfo object with its German target,
            // although French was chosen in the dialog.
            Assert.Same(info, settings.Dicionaries.Single());
            Assert.Equal(German, info.TargetLanguage);
        }
    }
}
