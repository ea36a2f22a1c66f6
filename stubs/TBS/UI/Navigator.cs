// Replacement for the maker's TBS framework: the window that shows pages (the program's main window, and each page dialog).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TBS.Threading;

namespace TBS.Forms
{
    public class Navigator : Form
    {
        private static readonly List<Navigator> s_open = new List<Navigator>();
        private static readonly ToolTip s_toolTip = new ToolTip();
        private static bool s_threadExceptionHandled;

        private readonly bool m_dialog;
        private readonly Panel m_host = new Panel { Dock = DockStyle.Fill };
        private readonly StatusStrip m_statusStrip = new StatusStrip { AutoSize = false, Height = 24 };
        private readonly ToolStripStatusLabel m_stateLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ToolStripStatusLabel m_progressLabel = new ToolStripStatusLabel { Visible = false };
        private readonly ToolStripProgressBar m_progressBar = new ToolStripProgressBar { Visible = false };
        private readonly List<Page> m_history = new List<Page>();
        private readonly Dictionary<Page, Panel> m_frames = new Dictionary<Page, Panel>();
        private readonly List<Control> m_disabledFrames = new List<Control>();
        private readonly object m_progressLock = new object();
        private Controller m_controller;
        private NavigatorState m_state;
        private int m_processCount;
        private bool m_pageClosed;
        private bool m_shown;
        private bool m_progressPending;
        private Tuple<string, int, int> m_progress;

        public static Icon DefaultIcon { get; set; }

        public static new Font DefaultFont { get; set; }

        public static new Color DefaultBackColor { get; set; }

        /// <summary>The navigator opened last and still open: background work reports to it.</summary>
        internal static Navigator Active
        {
            get
            {
                lock (s_open)
                {
                    return s_open.LastOrDefault();
                }
            }
        }

        public Navigator()
        {
            if (DefaultIcon != null)
            {
                Icon = DefaultIcon;
            }
            else
            {
                ShowIcon = false;
            }
            if (DefaultFont != null)
            {
                Font = DefaultFont;
            }
            if (!DefaultBackColor.IsEmpty)
            {
                BackColor = DefaultBackColor;
            }

            StartPosition = FormStartPosition.CenterScreen;
            m_statusStrip.Items.AddRange(new ToolStripItem[] { m_stateLabel, m_progressLabel, m_progressBar });
            Controls.Add(m_host);
            Controls.Add(m_statusStrip);

            lock (s_open)
            {
                s_open.Add(this);
            }
            ProgressState.Changed += ProgressState_Changed;

            if (!s_threadExceptionHandled)
            {
                s_threadExceptionHandled = true;
                Application.ThreadException += (s, e) => Active?.HandleError(e.Exception);
            }
        }

        internal Navigator(Page page, Controller controller)
            : this()
        {
            m_dialog = true;
            m_controller = controller;
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Navigate(page);
        }

        public Controller Controller
        {
            get { return m_controller; }
            set
            {
                m_controller = value;
                RefreshTitle();
            }
        }

        internal Page CurrentPage { get; private set; }

        public NavigatorState State
        {
            get { return m_state; }
            set
            {
                m_state = value;
                m_stateLabel.Text = value?.Text;
                m_stateLabel.ForeColor = value == null || value.Type == DataStateType.None ? SystemColors.ControlText : value.Type == DataStateType.Ok ? Color.Green : Color.Red;
            }
        }

        public static void SetToolTip(Control control, string text, DataStateType type)
        {
            s_toolTip.SetToolTip(control, text);
        }

        public T Navigate<T>()
            where T : Page, new()
        {
            return Navigate(new T());
        }

        public T Navigate<T>(T page)
            where T : Page
        {
            if (page == CurrentPage)
            {
                return page;
            }

            if (CurrentPage != null)
            {
                m_history.Add(CurrentPage);
                m_frames[CurrentPage].Visible = false;
            }

            Size pageSize = page.Size;
            Panel frame = new Panel { Dock = DockStyle.Fill };
            page.Navigator = this;
            page.Dock = DockStyle.Fill;
            frame.Controls.Add(page);
            int extraHeight = m_statusStrip.Height;
            if (page.BottomMenu.Items.Count > 0)
            {
                ButtonMenuPanel bottom = new ButtonMenuPanel(page.BottomMenu);
                frame.Controls.Add(bottom);
                extraHeight += bottom.Height;
            }
            if (page.Menu.Items.Count > 0)
            {
                MenuStrip menuStrip = MenuCreator.CreateMenuStrip(page.Menu);
                frame.Controls.Add(menuStrip);
                extraHeight += menuStrip.PreferredSize.Height;
            }
            m_frames.Add(page, frame);
            m_host.Controls.Add(frame);

            FitToPage(page, pageSize, extraHeight);
            ShowFrame(page);
            return page;
        }

        public void ClearHistory()
        {
            foreach (Page page in m_history)
            {
                RemovePage(page);
            }
            m_history.Clear();
        }

        public void HandleError(Exception exception)
        {
            HandleError(new[] { exception });
        }

        public void HandleError(IEnumerable<Exception> exceptions)
        {
            List<string> messages = exceptions.Where(x => x != null).Select(GetMessage).ToList();
            if (messages.Count == 0)
            {
                return;
            }

            State = NavigatorState.CreateErrorState(messages[0].Split('\n')[0].Trim());
            MessageBox.Show(Visible ? this : null, string.Join(Environment.NewLine + Environment.NewLine, messages), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>The exception's message, then the messages of its inner exceptions that add something.</summary>
        private static string GetMessage(Exception exception)
        {
            StringBuilder text = new StringBuilder(exception.Message);
            for (Exception inner = exception.InnerException; inner != null; inner = inner.InnerException)
            {
                if (!text.ToString().Contains(inner.Message))
                {
                    text.AppendLine().Append(inner.Message);
                }
            }
            return text.ToString();
        }

        internal void RefreshTitle()
        {
            Text = string.Join(" - ", new[] { CurrentPage?.Title, m_controller?.Title }.Where(x => !string.IsNullOrEmpty(x)));
        }

        internal bool ClosePage(Page page, PageCloseAction closeAction)
        {
            if (page != CurrentPage)
            {
                return false;
            }

            page.CloseAction = closeAction;
            if (!page.OnPageClosing())
            {
                page.CloseAction = PageCloseAction.None;
                return false;
            }

            if (m_dialog || m_history.Count == 0)
            {
                m_pageClosed = true;
                if (m_dialog)
                {
                    DialogResult = closeAction == PageCloseAction.Ok ? DialogResult.OK : DialogResult.Cancel;
                }
                else
                {
                    Close();
                }
                return true;
            }

            RemovePage(page);
            Page previous = m_history[m_history.Count - 1];
            m_history.RemoveAt(m_history.Count - 1);
            ShowFrame(previous);
            return true;
        }

        /// <summary>Marks the start of background work; disables the current page when it asks for that.</summary>
        internal Control BeginProcess(bool disablePage)
        {
            m_processCount++;
            Control frame = null;
            if (disablePage && CurrentPage != null && CurrentPage.DisablePageOnProcess)
            {
                frame = m_frames[CurrentPage];
                m_disabledFrames.Add(frame);
                frame.Enabled = false;
            }
            ShowProgress();
            return frame;
        }

        internal void EndProcess(Control frame)
        {
            m_processCount--;
            if (frame != null)
            {
                m_disabledFrames.Remove(frame);
                frame.Enabled = !m_disabledFrames.Contains(frame);
            }
            ShowProgress();
        }

        private void ShowFrame(Page page)
        {
            CurrentPage = page;
            Panel frame = m_frames[page];
            frame.Visible = true;
            frame.BringToFront();
            MenuStrip menuStrip = frame.Controls.OfType<MenuStrip>().FirstOrDefault();
            if (menuStrip != null)
            {
                MainMenuStrip = menuStrip;
            }
            page.Menu.Refresh();
            page.BottomMenu.Refresh();
            RefreshTitle();
        }

        private void FitToPage(Page page, Size pageSize, int extraHeight)
        {
            if (m_dialog && !page.MaximumSize.IsEmpty && page.MaximumSize == page.MinimumSize)
            {
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                m_statusStrip.SizingGrip = false;
            }

            Size extra = new Size(0, extraHeight);
            if (!m_shown)
            {
                ClientSize = pageSize + extra;
            }
            Size chrome = Size - ClientSize + extra;
            MinimumSize = page.MinimumSize.IsEmpty ? Size.Empty : page.MinimumSize + chrome;
            if (m_dialog)
            {
                MaximumSize = page.MaximumSize.IsEmpty ? Size.Empty : page.MaximumSize + chrome;
            }
        }

        private void RemovePage(Page page)
        {
            page.OnPageClosed();
            Panel frame = m_frames[page];
            m_frames.Remove(page);
            m_host.Controls.Remove(frame);
            frame.Dispose();
        }

        private void ProgressState_Changed(ProgressState state)
        {
            if (Active != this)
            {
                return;
            }

            ProgressState shown = state.IsDisposed ? ProgressState.Current : state;
            lock (m_progressLock)
            {
                m_progress = shown == null || shown.IsDisposed ? null : Tuple.Create(shown.Text, shown.Count, shown.Position);
                if (m_progressPending || !IsHandleCreated)
                {
                    return;
                }
                m_progressPending = true;
            }
            BeginInvoke(new Action(ShowProgress));
        }

        private void ShowProgress()
        {
            Tuple<string, int, int> progress;
            lock (m_progressLock)
            {
                progress = m_progress;
                m_progressPending = false;
            }

            bool busy = m_processCount > 0 || progress != null;
            m_progressLabel.Visible = busy;
            m_progressBar.Visible = busy;
            m_progressLabel.Text = progress?.Item1;
            if (progress != null && progress.Item2 > 0)
            {
                m_progressBar.Style = ProgressBarStyle.Continuous;
                m_progressBar.Maximum = progress.Item2;
                m_progressBar.Value = Math.Max(0, Math.Min(progress.Item3, progress.Item2));
            }
            else
            {
                m_progressBar.Style = ProgressBarStyle.Marquee;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (CurrentPage == null && m_controller != null)
            {
                Navigate(m_controller.GetHomePage());
            }
        }

        protected override void OnShown(EventArgs e)
        {
            m_shown = true;
            base.OnShown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (!e.Cancel && !m_pageClosed && CurrentPage != null)
            {
                CurrentPage.CloseAction = PageCloseAction.Cancel;
                if (!CurrentPage.OnPageClosing())
                {
                    CurrentPage.CloseAction = PageCloseAction.None;
                    e.Cancel = true;
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            foreach (Page page in m_history.Concat(new[] { CurrentPage }).Where(x => x != null))
            {
                page.OnPageClosed();
            }
            m_history.Clear();
            CurrentPage = null;
            Unregister();
        }

        protected override void Dispose(bool disposing)
        {
            Unregister();
            base.Dispose(disposing);
        }

        private void Unregister()
        {
            lock (s_open)
            {
                s_open.Remove(this);
            }
            ProgressState.Changed -= ProgressState_Changed;
        }
    }
}
