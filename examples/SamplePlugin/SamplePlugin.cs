/*
 * Supplies a plug-in with one translator creator, whose translators wrap each text in a user-set
 * marker and the target culture name instead of translating it. The marker lives in a text file in
 * the plug-in's data folder. The settings dialog writes that file, and Marker rereads it on every
 * access. A translator created after saving therefore gets the new marker, while one created
 * earlier keeps the marker it was built with.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using LSACreator.Plugins;

namespace SamplePlugin
{
    // A pseudo-translation plug-in: it marks each phrase with the target language and a marker the user sets.
    public class PseudoTranslatePlugin : Plugin
    {
        public override string InternalName => "SamplePlugin";

        public override string DisplayName => "Pseudo translation";

        public override bool SupportSettings => true;

        /// <summary>
        /// Built from the plug-in data folder on every access; the folder need not exist until the
        /// settings dialog saves.
        /// </summary>
        private string SettingsFile => Path.Combine(ApplicationPluginInfo.FileDataDirectory, "marker.txt");

        /// <summary>
        /// Falls back to "~" until a file has been saved; the file's whole text, line breaks
        /// included, becomes the marker.
        /// </summary>
        public string Marker => File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : "~";

        public override void ShowSettingsDialog()
        {
            using (Form form = new Form { Text = DisplayName, Width = 300, Height = 120, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                TextBox textBox = new TextBox { Text = Marker, Dock = DockStyle.Top };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(textBox);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                // Only the OK button, or Enter through AcceptButton, saves; any other way of
                // closing keeps the old marker.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // WriteAllText won't create missing directories, so the folder has to exist
                    // first.
                    Directory.CreateDirectory(ApplicationPluginInfo.FileDataDirectory);
                    File.WriteAllText(SettingsFile, textBox.Text);
                }
            }
        }

        public override IEnumerable<ITranslatorCreator> GetTranslatorsCreators()
        {
            yield return new PseudoTranslatorCreator(this);
        }
    }

    public class PseudoTranslatorCreator : ITranslatorCreator
    {
        private readonly PseudoTranslatePlugin m_plugin;

        public PseudoTranslatorCreator(PseudoTranslatePlugin plugin)
        {
            m_plugin = plugin;
        }

        public string TranslatorDisplayName => "Pseudo translation";

        /// <summary>
        /// The marker is read once, when the translator is created, so later settings changes don't
        /// reach translators already made.
        /// </summary>
        public ITranslator CreateTranslator() => new PseudoTranslator(m_plugin.Marker);
    }

    public class PseudoTranslator : ITranslator
    {
        private readonly string m_marker;

        public PseudoTranslator(string marker)
        {
            m_marker = marker;
        }

        public string Translate(string text, CultureInfo sourceCulture, CultureInfo destinationCulture)
        {
            // Example: marker "~", target de-DE and text "Hello" give "~de-DE: Hello~"; the
            // invariant culture's empty name gives "~: Hello~". The source culture is ignored.
            return string.Format("{0}{1}: {2}{0}", m_marker, destinationCulture.Name, text);
        }
    }
}
