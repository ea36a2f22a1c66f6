// Replacement for the maker's TBS framework: a clickable card showing an image, its text and a description.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TBS.Controls
{
    public enum ItemMode
    {
        Click,
        Check
    }

    public class CardItem : Control
    {
        private const int Gap = 8;
        private bool m_selected;
        private bool m_cardClicked;
        private string m_description;
        private Image m_image;
        private int m_imageSize = 32;
        private Font m_headFont;

        public CardItem()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public event EventHandler SelectChanged;

        public ItemMode ItemMode { get; set; }

        /// <summary>In Check mode, whether the card is checked; a click toggles it.</summary>
        public bool Selected
        {
            get { return m_selected; }
            set
            {
                if (m_selected == value)
                {
                    return;
                }
                m_selected = value;
                Invalidate();
                SelectChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Whether the card is pressed (the mouse is down on it).</summary>
        public bool CardClicked
        {
            get { return m_cardClicked; }
            set
            {
                m_cardClicked = value;
                Invalidate();
            }
        }

        public string Description
        {
            get { return m_description; }
            set
            {
                m_description = value;
                Invalidate();
            }
        }

        public Image Image
        {
            get { return m_image; }
            set
            {
                m_image = value;
                Invalidate();
            }
        }

        public int ImageSize
        {
            get { return m_imageSize; }
            set
            {
                m_imageSize = value;
                Invalidate();
            }
        }

        public Font HeadFont
        {
            get { return m_headFont ?? Font; }
            set
            {
                m_headFont = value;
                Invalidate();
            }
        }

        public Color BorderColor { get; set; } = Color.Silver;

        public Color MouseDownColor { get; set; } = Color.FromArgb(216, 242, 254);

        public Color TitleColor { get; set; } = Color.Black;

        public Color DescriptionColor { get; set; } = Color.Black;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            CardClicked = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            CardClicked = false;
        }

        protected override void OnClick(EventArgs e)
        {
            if (ItemMode == ItemMode.Check)
            {
                Selected = !Selected;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            Color back = m_cardClicked || (ItemMode == ItemMode.Check && m_selected) ? MouseDownColor : BackColor;
            using (Brush brush = new SolidBrush(back))
            using (Pen pen = new Pen(BorderColor))
            {
                g.FillRectangle(brush, ClientRectangle);
                g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }

            int left = Gap;
            if (m_image != null)
            {
                int size = Math.Min(m_imageSize, ClientSize.Height);
                g.DrawImage(m_image, new Rectangle(left, (ClientSize.Height - size) / 2, size, size));
                left += size + Gap;
            }

            Rectangle textArea = new Rectangle(left, 0, Math.Max(0, ClientSize.Width - left - Gap), ClientSize.Height);
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (string.IsNullOrEmpty(m_description))
            {
                TextRenderer.DrawText(g, Text, HeadFont, textArea, TitleColor, flags | TextFormatFlags.VerticalCenter);
                return;
            }

            int titleHeight = HeadFont.Height;
            int top = (ClientSize.Height - titleHeight - Font.Height * 2) / 2;
            TextRenderer.DrawText(g, Text, HeadFont, new Rectangle(textArea.X, top, textArea.Width, titleHeight), TitleColor, flags);
            TextRenderer.DrawText(g, m_description, Font, new Rectangle(textArea.X, top + titleHeight, textArea.Width, Font.Height * 2), DescriptionColor, flags | TextFormatFlags.WordBreak);
        }
    }
}
