// Replacement for the maker's TBS framework: the dynamic window, a modal property grid over a model.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TBS.ComponentModel;
using TBS.Forms;
using TBS.UI.Attributes;

namespace TBS.UI.Desktop
{
    internal class DynamicWindow : Form, IDynamicWindow
    {
        private readonly object m_model;
        private readonly PropertyGrid m_grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, PropertySort = PropertySort.NoSort, HelpVisible = false };
        private readonly Label m_errors = new Label { Dock = DockStyle.Bottom, ForeColor = Color.Red, Height = 48, Visible = false, Padding = new Padding(6) };

        public DynamicWindow(object model)
        {
            m_model = model;

            Text = HasOwnName(model) ? model.ToString() : UIMemberDescriptor.Create(model.GetType()).DisplayName;
            if (Navigator.DefaultIcon != null)
            {
                Icon = Navigator.DefaultIcon;
            }
            else
            {
                ShowIcon = false;
            }
            if (Navigator.DefaultFont != null)
            {
                Font = Navigator.DefaultFont;
            }
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(450, 400);
            UIWindowLayoutAttribute layout = model.GetType().GetCustomAttribute<UIWindowLayoutAttribute>(true);
            if (layout != null)
            {
                Size = new Size(Math.Max(Width, layout.MinWidth), Math.Max(Height, layout.MinHeight));
            }

            Button ok = new Button { Text = "OK", Size = new Size(80, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Button cancel = new Button { Text = "Cancel", Size = new Size(80, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 42 };
            ok.Location = new Point(buttons.Width - 2 * (ok.Width + 8), 8);
            cancel.Location = new Point(buttons.Width - cancel.Width - 8, 8);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            ok.Click += (s, e) => Accept();
            CancelButton = cancel;

            Controls.Add(m_grid);
            Controls.Add(m_errors);
            Controls.Add(buttons);

            m_grid.PropertyValueChanged += (s, e) =>
            {
                if (m_errors.Visible)
                {
                    ShowErrors(ModelStateBuilder.Check(m_model));
                }
            };
        }

        public object AcceptedModel { get; private set; }

        bool? IDynamicWindow.ShowDialog()
        {
            using (new DynamicTypeDescriptionScope(m_model.GetType()))
            {
                m_grid.SelectedObject = m_model;
                Navigator owner = Navigator.Active;
                DialogResult result = owner != null && owner.Visible ? ShowDialog(owner) : ShowDialog();
                m_grid.SelectedObject = null;
                return result == DialogResult.OK;
            }
        }

        private void Accept()
        {
            ModelStateBuilder state = ModelStateBuilder.Check(m_model);
            if (!state.IsValid)
            {
                ShowErrors(state);
                return;
            }

            (m_model as IDynamicController)?.OnAccept(m_model);
            AcceptedModel = m_model;
            DialogResult = DialogResult.OK;
        }

        private void ShowErrors(ModelStateBuilder state)
        {
            m_errors.Text = string.Join(Environment.NewLine, state.Errors.Select(x =>
            {
                PropertyInfo property = x.PropertyName == null ? null : x.Model?.GetType().GetProperty(x.PropertyName);
                string text = property == null ? x.Message : UIMemberDescriptor.Create(property).DisplayName + ": " + x.Message;
                return x.Model != m_model && HasOwnName(x.Model) ? x.Model + " - " + text : text;
            }));
            m_errors.Visible = !state.IsValid;
        }

        /// <summary>Whether the model names itself (overrides ToString).</summary>
        private static bool HasOwnName(object model)
        {
            return model != null && model.GetType().GetMethod("ToString", Type.EmptyTypes).DeclaringType != typeof(object);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            (m_model as IDynamicController)?.OnClosing(m_model);
        }
    }
}
