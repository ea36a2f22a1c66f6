// Replacement for the maker's TBS framework: the attributes that describe how a model is shown in a dynamic window.
using System;

namespace TBS.UI.Attributes
{
    // Names the resource class (e.g. ModelNames) holding the texts "<Type>_<Member>" of the type's members.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Struct)]
    public class UIDisplayAttribute : Attribute
    {
        public Type ResourceType { get; }

        public UIDisplayAttribute(Type resourceType)
        {
            ResourceType = resourceType;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class UILayoutAttribute : Attribute
    {
        public int Row { get; set; }
        public SizeMode RowSizeMode { get; set; } = SizeMode.Auto;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class UILabelAttribute : Attribute
    {
        public bool Show { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class UIListAttribute : Attribute
    {
        public UIListViewType ViewType { get; set; } = UIListViewType.List;
        public bool ReadOnly { get; set; }
        public bool Editable { get; set; } = true;
        public bool ShowMenu { get; set; } = true;
        public bool ShowFind { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class UIListColumnAttribute : Attribute
    {
        public int Order { get; set; }
        public UIListColumnSizeMode SizeMode { get; set; } = UIListColumnSizeMode.Auto;
        public int Size { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UIWindowLayoutAttribute : Attribute
    {
        public int MinWidth { get; set; }
        public int MinHeight { get; set; }
    }

    // The model is its own controller (it implements IDynamicController).
    [AttributeUsage(AttributeTargets.Class)]
    public class UIControllerAttribute : Attribute
    {
    }

    // The property's value is chosen from a list: GetDataSource's items, shown by DisplayMember, stored by ValueMember.
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class UIDictionaryAttribute : Attribute
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }

        public abstract object GetDataSource();
    }

    public enum UIListViewType
    {
        List,
        ListWithDetails
    }

    public enum UIListColumnSizeMode
    {
        Auto,
        Absolute,
        Fill
    }
}
