// Stands in for DevExpress's BorderStyles: the border kinds of the MemoEdit stand-in.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }
}
