/*
 * Lets the user pick one culture other than the neutral one from the shared list. Culture stays
 * null until Apply runs.
 */
using System.Globalization;
using System.Linq;
using TBS.Forms;

namespace LSACreator.Forms.Pages
{
    public partial class CultureSelectPage : Page
    {
        public CultureInfo Culture { get; private set; }

        public CultureSelectPage()
        {
            InitializeComponent();
            InitalizeOkCancelBottomMenu();

            Title = Names.Menu_Language;
            // The items are CultureInfo objects that are only formatted for display, so
            // SelectedItem casts straight back to CultureInfo.
            LB_Cultures.Format += (s, e) => e.Value = CultureHelper.GetDisplayName((CultureInfo)e.ListItem);
            LB_Cultures.Items.AddRange(CultureHelper.Cultures.Where(x => !CultureHelper.IsNeutralLanguage(x)).ToArray());
            // Preselects the first culture in sorted order.
            LB_Cultures.SelectedIndex = 0;
        }

        protected override bool Apply()
        {
            this.Culture = LB_Cultures.SelectedItem as CultureInfo;

            return base.Apply();
        }
    }
}
