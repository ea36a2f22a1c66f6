// Replacement for the maker's TBS framework: a page, the content a Navigator shows (in its window or as a dialog).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TBS.Forms
{
    public enum PageCloseAction
    {
        None,
        Ok,
        Cancel
    }

    public enum PageDefaultButtons
    {
        Ok,
        Apply,
        Cancel
    }

    public class Page : UserControl
    {
        private string m_title;

        public Page()
        {
            Menu = new NavigatorMenu();
            BottomMenu = new ButtonMenu();
            DisablePageOnProcess = true;
        }

        public string Title
        {
            get { return m_title; }
            set
            {
                m_title = value;
                Navigator?.RefreshTitle();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Navigator Navigator { get; internal set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigatorMenu Menu { get; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ButtonMenu BottomMenu { get; }

        public bool DisablePageOnProcess { get; set; }

        [Browsable(false)]
        public PageCloseAction CloseAction { get; internal set; }

        internal bool IsPageLoaded { get; set; }

        protected internal virtual void OnPageLoad()
        {
        }

        /// <summary>Returns false to keep the page open.</summary>
        protected internal virtual bool OnPageClosing()
        {
            return true;
        }

        protected internal virtual void OnPageClosed()
        {
        }

        /// <summary>Takes the values of the page; returns true when they are accepted.</summary>
        protected internal virtual bool Apply()
        {
            return true;
        }

        public void Close()
        {
            Close(PageCloseAction.None);
        }

        public bool Close(PageCloseAction closeAction)
        {
            return Navigator != null && Navigator.ClosePage(this, closeAction);
        }

        /// <summary>Shows the page in a modal window; true when it was closed with Ok.</summary>
        public bool ShowDialog()
        {
            return ShowDialog(null);
        }

        public bool ShowDialog(bool showInTaskbar)
        {
            return ShowDialog(x => x.ShowInTaskbar = showInTaskbar);
        }

        public bool ShowDialog(Action<Form> setup)
        {
            CloseAction = PageCloseAction.None;
            Navigator owner = Navigator.Active;

            using (Navigator dialog = new Navigator(this, owner?.Controller))
            {
                setup?.Invoke(dialog);

                if (owner != null && owner.Visible)
                {
                    dialog.ShowDialog(owner);
                }
                else
                {
                    dialog.ShowDialog();
                }
            }

            return CloseAction == PageCloseAction.Ok;
        }

        protected void InitalizeOkCancelBottomMenu()
        {
            InitalizeOkCancelBottomMenu(out _, out _);
        }

        protected void InitalizeOkCancelBottomMenu(out ButtonMenuItem ok, out ButtonMenuItem cancel)
        {
            ok = InitalizeDefaultBottomMenuButton(PageDefaultButtons.Ok);
            cancel = InitalizeDefaultBottomMenuButton(PageDefaultButtons.Cancel);
        }

        protected void InitalizeOkApplayCancelBottomMenu()
        {
            InitalizeDefaultBottomMenuButton(PageDefaultButtons.Ok);
            InitalizeDefaultBottomMenuButton(PageDefaultButtons.Apply);
            InitalizeDefaultBottomMenuButton(PageDefaultButtons.Cancel);
        }

        protected ButtonMenuItem InitalizeDefaultBottomMenuButton(PageDefaultButtons button)
        {
            switch (button)
            {
                case PageDefaultButtons.Ok:
                    return BottomMenu.Items.Add("OK", (s, e) =>
                    {
                        if (Apply())
                        {
                            Close(PageCloseAction.Ok);
                        }
                    });
                case PageDefaultButtons.Apply:
                    return BottomMenu.Items.Add("Apply", (s, e) => Apply());
                default:
                    return BottomMenu.Items.Add("Cancel", (s, e) => Close(PageCloseAction.Cancel));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!IsPageLoaded && Navigator != null)
            {
                IsPageLoaded = true;
                OnPageLoad();
            }
        }
    }
}
