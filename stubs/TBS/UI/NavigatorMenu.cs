// Replacement for the maker's TBS framework: a page's menu, described once and shown as menu strips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace TBS.Forms
{
    public class NavigatorMenu
    {
        public NavigatorMenuItemCollection Items { get; } = new NavigatorMenuItemCollection();

        public NavigatorMenu()
        {
        }

        /// <summary>A menu showing the items of several collections, a separator between them.</summary>
        public NavigatorMenu(params NavigatorMenuItemCollection[] collections)
        {
            foreach (NavigatorMenuItemCollection collection in collections)
            {
                if (Items.Count > 0)
                {
                    Items.AddSeparator();
                }

                foreach (NavigatorMenuItem item in collection)
                {
                    Items.Add(item);
                }
            }
        }

        public void Refresh()
        {
            foreach (NavigatorMenuItem item in Items)
            {
                item.Refresh();
            }
        }
    }

    public class NavigatorMenuItemCollection : Collection<NavigatorMenuItem>
    {
        public NavigatorMenuItem Add(string text)
        {
            return Add(text, null, null, null);
        }

        public NavigatorMenuItem Add(string text, Action<NavigatorMenuItem> refreshFunction)
        {
            return Add(text, null, refreshFunction, null);
        }

        public NavigatorMenuItem Add(string text, Image image)
        {
            return Add(text, null, null, image);
        }

        public NavigatorMenuItem Add(string text, EventHandler click)
        {
            return Add(text, click, null, null);
        }

        public NavigatorMenuItem Add(string text, EventHandler click, Image image)
        {
            return Add(text, click, null, image);
        }

        public NavigatorMenuItem Add(string text, EventHandler click, Action<NavigatorMenuItem> refreshFunction)
        {
            return Add(text, click, refreshFunction, null);
        }

        public NavigatorMenuItem Add(string text, EventHandler click, Action<NavigatorMenuItem> refreshFunction, Image image)
        {
            NavigatorMenuItem item = new NavigatorMenuItem(text, image);
            item.Click += click;
            item.RefreshFunction = refreshFunction;
            Add(item);
            return item;
        }

        public NavigatorMenuItem AddSeparator()
        {
            NavigatorMenuItem item = new NavigatorMenuItem(null, null) { IsSeparator = true };
            Add(item);
            return item;
        }
    }

    public class NavigatorMenuItem
    {
        private readonly List<ToolStripItem> m_views = new List<ToolStripItem>();
        private bool m_visible = true;
        private bool m_enabled = true;
        private Color m_foreColor = Color.Empty;

        public NavigatorMenuItem(string text, Image image)
        {
            Text = text;
            Image = image;
        }

        public string Text { get; }

        public Image Image { get; }

        public bool IsSeparator { get; internal set; }

        public NavigatorMenuItemCollection Items { get; } = new NavigatorMenuItemCollection();

        public Action<NavigatorMenuItem> RefreshFunction { get; set; }

        public event EventHandler Click;

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                m_views.ForEach(x => x.Visible = value);
            }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set
            {
                m_enabled = value;
                m_views.ForEach(x => x.Enabled = value);
            }
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
            set
            {
                m_foreColor = value;
                m_views.ForEach(x => x.ForeColor = value);
            }
        }

        public void Refresh()
        {
            RefreshFunction?.Invoke(this);

            foreach (NavigatorMenuItem item in Items)
            {
                item.Refresh();
            }
        }

        internal ToolStripItem CreateView()
        {
            if (IsSeparator)
            {
                return new ToolStripSeparator();
            }

            ToolStripMenuItem view = new ToolStripMenuItem(Text, Image);
            view.Visible = m_visible;
            view.Enabled = m_enabled;
            if (!m_foreColor.IsEmpty)
            {
                view.ForeColor = m_foreColor;
            }
            view.Click += (s, e) => Click?.Invoke(this, e);
            foreach (NavigatorMenuItem item in Items)
            {
                view.DropDownItems.Add(item.CreateView());
            }
            view.DropDownOpening += (s, e) =>
            {
                foreach (NavigatorMenuItem item in Items)
                {
                    item.Refresh();
                }
            };
            view.Disposed += (s, e) => m_views.Remove(view);
            m_views.Add(view);
            return view;
        }
    }

    public static class MenuCreator
    {
        public static ContextMenuStrip CreateContextMenuStrip(NavigatorMenu menu)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            AddItems(strip, menu);
            strip.Opening += (s, e) => menu.Refresh();
            return strip;
        }

        internal static MenuStrip CreateMenuStrip(NavigatorMenu menu)
        {
            MenuStrip strip = new MenuStrip();
            AddItems(strip, menu);
            return strip;
        }

        private static void AddItems(ToolStrip strip, NavigatorMenu menu)
        {
            foreach (NavigatorMenuItem item in menu.Items)
            {
                strip.Items.Add(item.CreateView());
            }
        }
    }
}
