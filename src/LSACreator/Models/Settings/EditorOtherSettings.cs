/*
 * Stores which editor panes are visible: the dialog preview, the text editor and the comment
 * editor. The constructor turns all three on, so a new settings object shows every pane.
 */
using TBS.UI.Attributes;

namespace LSACreator.Models.Settings
{
    [UIDisplay(typeof(ModelNames))]
    public class EditorOtherSettings
    {
        public EditorOtherSettings()
        {
            ShowDialogPreview = true;
            ShowTextEditor = true;
            ShowCommentEditor = true;
        }

        [UILayout(Row = 0)]
        public bool ShowDialogPreview { get; set; }
        [UILayout(Row = 1)]
        public bool ShowTextEditor { get; set; }
        [UILayout(Row = 2)]
        public bool ShowCommentEditor { get; set; }
    }
}
