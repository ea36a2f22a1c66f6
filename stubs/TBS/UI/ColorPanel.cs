// Replacement for the maker's TBS framework: a panel with a border on the edges its BorderEdgeStyle names.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TBS.Controls
{
    [Flags]
    public enum BorderEdgeStyle
    {
        None = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = Left | Top | Right | Bottom
    }

    public class ColorPanel : Panel
    {
        private static readonly Color BorderColor = Color.FromArgb(210, 210, 210);
        private bool m_showBorder;
        private BorderEdgeStyle m_borderEdgeStyle = BorderEdgeStyle.All;

        public ColorPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        [DefaultValue(false)]
        public bool ShowBorder
        {
            get { return m_showBorder; }
            set
            {
                m_showBorder = value;
                PerformLayout();
                Invalidate();
            }
        }

        [DefaultValue(BorderEdgeStyle.All)]
        public BorderEdgeStyle BorderEdgeStyle
        {
            get { return m_borderEdgeStyle; }
            set
            {
                m_borderEdgeStyle = value;
                PerformLayout();
                Invalidate();
            }
        }

        private BorderEdgeStyle Edges => m_showBorder ? m_borderEdgeStyle : BorderEdgeStyle.None;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                BorderEdgeStyle edges = Edges;
                int left = (edges & BorderEdgeStyle.Left) != 0 ? 1 : 0;
                int top = (edges & BorderEdgeStyle.Top) != 0 ? 1 : 0;
                int right = (edges & BorderEdgeStyle.Right) != 0 ? 1 : 0;
                int bottom = (edges & BorderEdgeStyle.Bottom) != 0 ? 1 : 0;
                return new Rectangle(rect.X + left, rect.Y + top, Math.Max(0, rect.Width - left - right), Math.Max(0, rect.Height - top - bottom));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            BorderEdgeStyle edges = Edges;
            int right = ClientSize.Width - 1;
            int bottom = ClientSize.Height - 1;
            using (Pen pen = new Pen(BorderColor))
            {
                if ((edges & BorderEdgeStyle.Left) != 0)
                {
                    e.Graphics.DrawLine(pen, 0, 0, 0, bottom);
                }
                if ((edges & BorderEdgeStyle.Top) != 0)
                {
                    e.Graphics.DrawLine(pen, 0, 0, right, 0);
                }
                if ((edges & BorderEdgeStyle.Right) != 0)
                {
                    e.Graphics.DrawLine(pen, right, 0, right, bottom);
                }
                if ((edges & BorderEdgeStyle.Bottom) != 0)
                {
                    e.Graphics.DrawLine(pen, 0, bottom, right, bottom);
                }
            }
        }
    }
}
