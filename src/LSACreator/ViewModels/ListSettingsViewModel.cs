/*
 * A dialog model for editing column visibility and filters of a list view. The constructor builds
 * one row per column: the key column and the neutral column first, then the culture columns. On
 * accept, each row is written back to its column settings, with culture rows matched by display
 * name. Closing without accepting does not write anything back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using LSACreator.Models.Settings;
using Newtonsoft.Json.Linq;
using TBS.ComponentModel;
using TBS.UI.Attributes;
using TBS.UI.Desktop;

namespace LSACreator.ViewModels
{
    [UIWindowLayout(MinWidth = 700, MinHeight = 600)]
    [UIController]
    public class ListSettingsViewModel : TreeRelationModel, IDynamicController
    {
        [Browsable(false)]
        public ListViewSettings Settings { get; }

        [UIList(ViewType = UIListViewType.ListWithDetails, ReadOnly = true, Editable = false, ShowMenu = false, ShowFind = false)]
        public IList<ListColumnSettingsViewModel> Columns { get; }

        public ListSettingsViewModel(ListViewSettings settings, IList<CultureInfo> currentVisibleCultures)
        {
            Settings = settings;
            // Cultures that are visible right now are listed first, then the rest by display name;
            // for example, visible "German" comes before hidden "Czech".
            var tmp = settings.CultureColumns
                .Select(x => new { Settings = x.Value, Name = CultureHelper.GetDisplayName(x.Key), IsActive = currentVisibleCultures.Contains(x.Key) })
                .OrderByDescending(x => x.IsActive)
                .ThenBy(x => x.Name)
                .ToList();
            // The key and neutral rows are inserted at positions 0 and 1, and OnAccept relies on
            // these fixed positions.
            tmp.Insert(0, new { Settings = settings.KeyColumn, Name = $"#{Names.Name}", IsActive = true });
            tmp.Insert(1, new { Settings = settings.NeutralColumn, Name = $"#{Names.Neutral}", IsActive = true });

            Columns = new BindingChildCollection<ListColumnSettingsViewModel>(this);
            foreach (var item in tmp)
            {
                ListColumnSettingsViewModel viewItem = new ListColumnSettingsViewModel(item.Name, item.IsActive);
                viewItem.ColumnVisible = !item.Settings.Hidden;
                viewItem.Filters.AddRange(item.Settings.Filters.Select(x => new ListColumnFilter(x)));
                Columns.Add(viewItem);
            }
        }

        /// <summary>
        /// Nothing happens on close; changes reach the settings only through OnAccept.
        /// </summary>
        void IDynamicController.OnClosing(object model)
        {
        }

        void IDynamicController.OnAccept(object model)
        {
            CopyToColumn(Columns[0], Settings.KeyColumn);
            CopyToColumn(Columns[1], Settings.NeutralColumn);

            // Culture rows are found by display name, so First throws if no row has a culture's
            // name, and cultures that share a display name all write from the first matching row.
            foreach (var item in Settings.CultureColumns)
                CopyToColumn(Columns.First(x => x.Name == CultureHelper.GetDisplayName(item.Key)), item.Value);
        }

        private void CopyToColumn(ListColumnSettingsViewModel viewColumn, ColumnSettings settingColumn)
        {
            settingColumn.Hidden = !viewColumn.ColumnVisible;
            // Clearing first means the stored filters are fully replaced by the row's list rather
            // than merged with it.
            settingColumn.Filters.Clear();
            settingColumn.Filters.AddRange(viewColumn.Filters.Select(x => new ListColumnFilter(x)));
        }

        public override string ToString()
        {
            return Names.ListFiltersSettings;
        }
    }
}
