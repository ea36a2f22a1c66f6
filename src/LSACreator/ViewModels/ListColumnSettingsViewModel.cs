using LSACreator.Models;
using LSACreator.Models.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TBS.ComponentModel;
using TBS.UI.Attributes;

namespace LSACreator.ViewModels
{
    /// <summary>
    /// View model for <see cref="ListColumnSettings"/>.
    /// </summary>
    public class ListColumnSettingsViewModel : TreeRelationModel
    {
        /// <summary>
        /// Gets a value indicating whether this instance has filter.
        /// </summary>
        [Browsable(false)]
        public bool HasFilter => Filters.Count > 0;

        /// <summary>
        /// Gets a value indicating whether this instance is active.
        /// </summary>
        [Browsable(false)]
        public bool IsActive { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        [Browsable(false)]
        [UIListColumn(Order = 1, SizeMode = UIListColumnSizeMode.Fill)]
        public string Name { get; }

        /// <summary>
        /// Gets a value indicating whether [column visible].
        /// </summary>
        /// <value><c>true</c> if [column visible]; otherwise, <c>false</c>.</value>
        [UILayout(Row = 0)]
        public bool ColumnVisible { get; set; } = true;

        /// <summary>
        /// Gets the filters.
        /// </summary>
        /// <value>The filters.</value>
        [UILabel(Show = true)]
        [UILayout(Row = 1, RowSizeMode = TBS.UI.SizeMode.Fill)]
        [UIList(ViewType = UIListViewType.List)]
        public BindingChildCollection<ListColumnFilter> Filters{ get; }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <value>The status.</value>
        [Browsable(false)]
        [UIListColumn(Order = 2, SizeMode = UIListColumnSizeMode.Absolute, Size = 50)]
        public string Status
        {
            // Hidden takes precedence over IsActive, so a hidden column always shows Hidden.
            get
            {
                if (!ColumnVisible)
                    return 
                        Names.Hidden;

                // A column that is visible but inactive shows an empty status, not Active.
                if (!IsActive)
                    return 
                        "";

                return 
                    Names.Active;
            }
        }            

        /// <summary>
        /// Initializes a new instance of the <see cref="ListColumnSettingsViewModel"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="isActive">if set to <c>true</c> [is active].</param>
        public ListColumnSettingsViewModel(string name, bool isActive)
        {
            // Name has no setter and is also what ToString returns, so it is fixed for the life of
            // the row.
            Name = name;
            IsActive = isActive;
            // The collection is given this model as its owner.
            Filters = new BindingChildCollection<ListColumnFilter>(this);
        }

        /// <summary>
        /// Check model.
        /// </summary>
        /// <param name="stateBuilder"></param>
        protected override void CheckModel(ModelStateBuilder stateBuilder)
        {
            // The base checks run first, so the full-filter error comes after any errors they add.
            base.CheckModel(stateBuilder);

            // The error is attached to the Filters property, not to a single filter.
            if (HasFullFilter())
                stateBuilder.AddError(this, nameof(Filters), "Full filter.");
        }

        /// <summary>
        /// Reports whether two filters have the same value and filter types one apart in
        /// ListColumnFilterType. Each pair is compared once, since j starts after i.
        /// </summary>
        private bool HasFullFilter() 
        {
            for (int i = 0; i < Filters.Count; i++) 
            {
                ListColumnFilterType type = Filters[i].FilterType;
                for (int j = i + 1; j < Filters.Count; j++) 
                {
                    ListColumnFilterType type2 = Filters[j].FilterType;
                    // Example: Contains (4) and NotContains (5) on the same value give a
                    // difference of 1, so this returns true. The check depends on the enum order.
                    if (Math.Abs((int)type - (int)type2) == 1 && Filters[i].FilterValue == Filters[j].FilterValue)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return Name;
        }
    }
}
