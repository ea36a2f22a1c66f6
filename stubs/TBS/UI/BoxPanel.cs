// Replacement for the maker's TBS framework: a bordered box with a caption head.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TBS.Controls
{
    public class BoxPanel : Panel
    {
        private const int CaptionPadding = 6;
        private string m_caption;
        private Control m_content;
        private Font m_headFont;

        public BoxPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public string Caption
        {
            get { return m_caption; }
            set
            {
                m_caption = value;
                Invalidate();
            }
        }

        /// <summary>A control shown filling the box under its head.</summary>
        public Control Content
        {
            get { return m_content; }
            set
            {
                if (m_content != null)
                {
                    Controls.Remove(m_content);
                }
                m_content = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                }
            }
        }

        public Color BackgroundColor { get; set; } = Color.White;

        public Color BorderColor { get; set; } = Color.Silver;

        public bool FullHeaderWidth { get; set; } = true;

        public Color HeadFillColorTop { get; set; } = Color.WhiteSmoke;

        public Color HeadFillColorBottom { get; set; } = Color.WhiteSmoke;

        public Font HeadFont
        {
            get { return m_headFont ?? Font; }
            set
            {
                m_headFont = value;
                PerformLayout();
                Invalidate();
            }
        }

        public Color HeadFontColor { get; set; } = Color.Black;

        public StringAlignment HeadStringAlignment { get; set; } = StringAlignment.Near;

        public bool RoundEdge { get; set; }

        private int HeadHeight => HeadFont.Height + 2 * CaptionPadding;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                return new Rectangle(rect.X + 1, rect.Y + HeadHeight + 1, Math.Max(0, rect.Width - 2), Math.Max(0, rect.Height - HeadHeight - 2));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = RoundEdge ? SmoothingMode.AntiAlias : SmoothingMode.None;
            int headWidth = ClientSize.Width - 1;
            if (!FullHeaderWidth)
            {
                headWidth = Math.Min(headWidth, TextRenderer.MeasureText(m_caption ?? string.Empty, HeadFont).Width + 4 * CaptionPadding);
            }
            Rectangle head = new Rectangle(0, 0, headWidth, HeadHeight);
            Rectangle body = new Rectangle(0, HeadHeight, ClientSize.Width - 1, Math.Max(1, ClientSize.Height - HeadHeight - 1));

            using (GraphicsPath headPath = CreatePath(head))
            using (GraphicsPath bodyPath = CreatePath(body))
            using (Brush headBrush = new LinearGradientBrush(new Rectangle(0, 0, Math.Max(1, head.Width), head.Height + 1), HeadFillColorTop, HeadFillColorBottom, LinearGradientMode.Vertical))
            using (Brush bodyBrush = new SolidBrush(BackgroundColor))
            using (Pen pen = new Pen(BorderColor))
            {
                g.FillPath(bodyBrush, bodyPath);
                g.DrawPath(pen, bodyPath);
                g.FillPath(headBrush, headPath);
                g.DrawPath(pen, headPath);

                using (StringFormat format = new StringFormat { Alignment = HeadStringAlignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                using (Brush textBrush = new SolidBrush(HeadFontColor))
                {
                    Rectangle text = Rectangle.Inflate(head, -CaptionPadding, 0);
                    g.DrawString(m_caption, HeadFont, textBrush, text, format);
                }
            }
        }

        /// <summary>The rectangle, with rounded corners when RoundEdge is set.</summary>
        private GraphicsPath CreatePath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(8, Math.Min(rect.Width, rect.Height));
            if (!RoundEdge || d < 2)
            {
                path.AddRectangle(rect);
                return path;
            }

            path.AddArc(rect.X, rect.Y, d, d, 180, 90);
            path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
