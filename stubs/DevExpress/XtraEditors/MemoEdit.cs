// Stands in for DevExpress's MemoEdit: a multi-line text editor, here a RichTextBox so that the SpellChecker stand-in can mark words.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : RichTextBox
    {
        public MemoEdit()
        {
            // keeps a font of its own, not its parent's: SpellCheckTextBox hands its Font on to this box
            Font = DefaultFont;
            Properties = new MemoEditProperties(this);
        }

        public MemoEditProperties Properties { get; }

        public new BorderStyles BorderStyle
        {
            // Reads back only NoBorder or Default, unlike DevExpress, which returns whichever
            // style was set.
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }

        // a click gives the box the focus: under Mono a grid that ends its edit on the same click takes it back otherwise
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused)
                Focus();
            base.OnMouseDown(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Enter)
                return Properties.AcceptsReturn;
            return base.IsInputKey(keyData);
        }
    }

    public class MemoEditProperties
    {
        private readonly MemoEdit m_owner;

        public MemoEditProperties(MemoEdit owner)
        {
            m_owner = owner;
            AcceptsReturn = true;
        }

        public bool AcceptsTab
        {
            get { return m_owner.AcceptsTab; }
            set { m_owner.AcceptsTab = value; }
        }

        public bool AcceptsReturn { get; set; }
    }
}
