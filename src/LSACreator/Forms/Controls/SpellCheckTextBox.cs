/*
 * Wraps a DevExpress MemoEdit in a user control that spell-checks as the user types, and forwards
 * Text, Font, ForeColor and BackColor to that editor. The spell checker and dictionary storage are
 * static and shared by every instance. Setting Culture on any box therefore changes the checker's
 * culture for all of them, while checking is enabled per box.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSpellChecker;

namespace LSACreator.Forms.Controls
{
    public partial class SpellCheckTextBox : UserControl
    {
        private class MySpellChecker : SpellChecker {
        }

        private static readonly SpellChecker s_checker;
        private static readonly SharedDictionaryStorage s_dictionaries;
        private readonly DevExpress.XtraEditors.MemoEdit m_textBox;

        public override string Text
        {
            get { return m_textBox.Text; }
            set { m_textBox.Text = value; }
        }

        public override Font Font
        {
            get { return m_textBox.Font; }
            set { m_textBox.Font = value; }
        }

        public override Color ForeColor
        {
            get { return m_textBox.ForeColor; }
            set { m_textBox.ForeColor = value; }
        }

        public override Color BackColor
        {
            get { return m_textBox.BackColor; }
            set { m_textBox.BackColor = value; }
        }

        private bool m_loaded;
        public CultureInfo Culture
        {
            get { return s_checker.Culture; }
            set
            {
                // A null value is ignored. If TryLoadLanguage returns null, the requested culture
                // is still set on the checker, but checking is turned off for this box. The first
                // successful load turns on the spell-check menu and runs an initial Check, and
                // m_loaded limits that to once per instance.
                if (value != null)
                {
                    var dictionaryCulture = TryLoadLanguage(value, false);
                    s_checker.Culture = dictionaryCulture ?? value;
                    s_checker.SetCanCheckText(m_textBox, (dictionaryCulture != null));
                    if ((dictionaryCulture != null) && (!m_loaded))
                    {
                        s_checker.SetShowSpellCheckMenu(m_textBox, true);
                        s_checker.Check(m_textBox);
                        m_loaded = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs once for the type before first use. It configures the shared checker for
        /// as-you-type checking with up to 8 suggestions, dictionaries loaded on demand and no
        /// parent container.
        /// </summary>
        static SpellCheckTextBox()
        {
            s_checker = new MySpellChecker();
            s_dictionaries = new SharedDictionaryStorage();
            s_loadedDictionaries = new Dictionary<string, CultureInfo>();
            
            s_checker.CheckAsYouTypeOptions.SuggestionCount = 8;
            s_checker.LoadOnDemand = true;
            s_checker.ParentContainer = null;
            s_checker.SpellCheckMode = SpellCheckMode.AsYouType;
        }

        public SpellCheckTextBox()
        {
            m_textBox = new DevExpress.XtraEditors.MemoEdit();
            // Tab and Enter go into the text as input, and the borderless editor fills the whole
            // control.
            m_textBox.Properties.AcceptsTab = true;
            m_textBox.Properties.AcceptsReturn = true;
            m_textBox.BorderStyle = BorderStyles.NoBorder;
            m_textBox.Dock = DockStyle.Fill;
            
            Controls.Add(m_textBox);
        }
    }
}
