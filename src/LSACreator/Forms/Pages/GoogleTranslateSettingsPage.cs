/*
 * Edits the Google translator's API key on the settings object passed in, which changes only when
 * Apply runs.
 */
using LSACreator.Models.Settings;
using LSACreator.Translators;
using TBS.Forms;

namespace LSACreator.Forms.Pages
{
    public partial class GoogleTranslateSettingsPage : Page
    {
        public GoogleTranslatorSettings Settings { get; private set; }

        public GoogleTranslateSettingsPage(GoogleTranslatorSettings settings)
        {
            InitializeComponent();
            InitalizeOkCancelBottomMenu();

            // The title comes from the translator creator, so the page shows the same name as the
            // translator itself.
            Title = new GoogleTranslatorCreator().TranslatorDisplayName;
            Settings = settings;
            TB_APIKey.Text = settings.APIKey;
        }

        protected override bool Apply()
        {
            // Surrounding whitespace is trimmed before the key is stored.
            this.Settings.APIKey = TB_APIKey.Text.Trim();

            return base.Apply();
        }
    }
}
