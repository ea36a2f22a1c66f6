// Stands in for DevExpress's SpellChecker: checks the text of the boxes it is given against the shared Hunspell dictionaries
// of its Culture (WeCantSpell.Hunspell), marks the misspelled words and offers their suggestions in the box's context menu.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraSpellChecker
{
    public enum SpellCheckMode
    {
        OnDemand,
        AsYouType
    }

    public class CheckAsYouTypeOptions
    {
        public CheckAsYouTypeOptions()
        {
            SuggestionCount = 5;
        }

        public int SuggestionCount { get; set; }
    }

    public class SpellChecker : Component
    {
        private class TextState
        {
            public bool CanCheck = true;
            public bool Watched;
            public ContextMenuStrip Menu;
        }

        private static readonly Regex s_word = new Regex(@"[\p{L}\p{M}\p{Nd}_]+(?:['’][\p{L}\p{M}]+)*");

        private readonly Dictionary<RichTextBox, TextState> m_states = new Dictionary<RichTextBox, TextState>();
        private CultureInfo m_culture = CultureInfo.InvariantCulture;
        private bool m_marking;

        public SpellChecker()
        {
            CheckAsYouTypeOptions = new CheckAsYouTypeOptions();
        }

        public CheckAsYouTypeOptions CheckAsYouTypeOptions { get; }

        public bool LoadOnDemand { get; set; }

        public Control ParentContainer { get; set; }

        public SpellCheckMode SpellCheckMode { get; set; }

        public CultureInfo Culture
        {
            get { return m_culture; }
            set
            {
                if (value.Name == m_culture.Name)
                    return;
                m_culture = value;
                if (!LoadOnDemand)
                {
                    foreach (HunspellDictionary dictionary in GetDictionaries())
                        dictionary.Load();
                }
                foreach (KeyValuePair<RichTextBox, TextState> pair in m_states.ToList())
                {
                    if (pair.Value.Watched)
                        Mark(pair.Key);
                }
            }
        }

        public void SetCanCheckText(Control control, bool value)
        {
            // Any control other than a RichTextBox throws InvalidCastException here, and the other
            // public methods start with the same cast; DevExpress's SpellChecker also works with
            // plain text boxes and its own editors.
            RichTextBox box = (RichTextBox)control;
            TextState state = GetState(box);
            state.CanCheck = value;
            if (state.Watched || !value)
                Mark(box);
        }

        public void SetShowSpellCheckMenu(Control control, bool value)
        {
            RichTextBox box = (RichTextBox)control;
            TextState state = GetState(box);
            if (value && state.Menu == null)
            {
                state.Menu = new ContextMenuStrip();
                state.Menu.Opening += (s, e) => e.Cancel = !FillMenu(box, state.Menu);
                box.ContextMenuStrip = state.Menu;
            }
            else if (!value && state.Menu != null)
            {
                box.ContextMenuStrip = null;
                state.Menu.Dispose();
                state.Menu = null;
            }
        }

        public void Check(Control control)
        {
            RichTextBox box = (RichTextBox)control;
            TextState state = GetState(box);
            if (SpellCheckMode == SpellCheckMode.AsYouType && !state.Watched)
            {
                state.Watched = true;
                box.TextChanged += Box_Changed;
                box.FontChanged += Box_Changed;
                // the box's colours are reset when its window is made (seen under Mono): mark again once it shows
                box.VisibleChanged += Box_Changed;
            }
            // This stub never opens a spelling dialog: in OnDemand mode it only colours the errors
            // once, whereas DevExpress's Check shows its spelling form for the control.
            Mark(box);
        }

        private TextState GetState(RichTextBox box)
        {
            TextState state;
            if (!m_states.TryGetValue(box, out state))
            {
                state = new TextState();
                m_states.Add(box, state);
                box.Disposed += (s, e) => m_states.Remove(box);
            }
            return state;
        }

        private void Box_Changed(object sender, System.EventArgs e)
        {
            if (!m_marking)
                Mark((RichTextBox)sender);
        }

        private List<HunspellDictionary> GetDictionaries()
        {
            return SharedDictionaryStorage.s_dictionaries.Where(x => x.Culture.Name == m_culture.Name).ToList();
        }

        private List<Match> FindErrors(string text)
        {
            List<HunspellDictionary> dictionaries = GetDictionaries();
            if (dictionaries.Count == 0)
                return new List<Match>();
            return s_word.Matches(text).Cast<Match>()
                .Where(x => !x.Value.Any(c => char.IsDigit(c) || c == '_'))
                .Where(x => !dictionaries.Any(d => d.Words.Check(x.Value)))
                .ToList();
        }

        private void Mark(RichTextBox box)
        {
            List<Match> errors = m_states[box].CanCheck ? FindErrors(box.Text) : new List<Match>();
            int start = box.SelectionStart;
            int length = box.SelectionLength;
            m_marking = true;
            try
            {
                box.SelectAll();
                box.SelectionColor = box.ForeColor;
                box.SelectionFont = box.Font;
                foreach (Match error in errors)
                {
                    box.Select(error.Index, error.Length);
                    box.SelectionColor = Color.Red;
                    // Errors are written into the box's own formatting as red, straight-underlined
                    // text, whereas DevExpress draws a wavy line over the text and leaves its
                    // formatting unchanged.
                    box.SelectionFont = new Font(box.Font, box.Font.Style | FontStyle.Underline);
                }
                box.Select(start, length);
            }
            finally
            {
                m_marking = false;
            }
        }

        private bool FillMenu(RichTextBox box, ContextMenuStrip menu)
        {
            menu.Items.Clear();
            int index = box.GetCharIndexFromPosition(box.PointToClient(Cursor.Position));
            Match error = m_states[box].CanCheck ? FindErrors(box.Text).FirstOrDefault(x => x.Index <= index && index <= x.Index + x.Length) : null;
            if (error == null)
                return false;
            IEnumerable<string> suggestions = GetDictionaries().SelectMany(x => x.Words.Suggest(error.Value)).Distinct().Take(CheckAsYouTypeOptions.SuggestionCount);
            foreach (string suggestion in suggestions)
            {
                menu.Items.Add(suggestion, null, (s, e) =>
                {
                    box.Select(error.Index, error.Length);
                    box.SelectedText = suggestion;
                });
            }
            return menu.Items.Count > 0;
        }
    }
}
