// Replacement for the maker's TBS framework: how a dynamic window's property grid describes a model
// (names through UIMemberDescriptor, [UIDictionary] choices, editable [UIList] collections).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using TBS.UI.Attributes;

namespace TBS.UI.Desktop
{
    /// <summary>While it lives, the model's type and the item types of its [UIList] collections are described for the dynamic window.</summary>
    internal class DynamicTypeDescriptionScope : IDisposable
    {
        private readonly Dictionary<Type, TypeDescriptionProvider> m_providers = new Dictionary<Type, TypeDescriptionProvider>();

        public DynamicTypeDescriptionScope(Type type)
        {
            Register(type);
        }

        private void Register(Type type)
        {
            if (type == null || m_providers.ContainsKey(type))
            {
                return;
            }

            TypeDescriptionProvider provider = new DynamicTypeDescriptionProvider(type);
            m_providers.Add(type, provider);
            TypeDescriptor.AddProvider(provider, type);

            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetCustomAttribute<UIListAttribute>(true) != null)
                {
                    Register(GetItemType(property.PropertyType));
                }
            }
        }

        internal static Type GetItemType(Type collectionType)
        {
            Type list = collectionType.IsGenericType && collectionType.GetGenericTypeDefinition() == typeof(IList<>) ? collectionType
                : collectionType.GetInterfaces().FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IList<>));
            return list?.GetGenericArguments()[0];
        }

        public void Dispose()
        {
            foreach (KeyValuePair<Type, TypeDescriptionProvider> item in m_providers)
            {
                TypeDescriptor.RemoveProvider(item.Value, item.Key);
            }
        }
    }

    internal class DynamicTypeDescriptionProvider : TypeDescriptionProvider
    {
        private readonly Dictionary<PropertyDescriptor, PropertyDescriptor> m_wrapped = new Dictionary<PropertyDescriptor, PropertyDescriptor>();

        public DynamicTypeDescriptionProvider(Type type)
            : base(TypeDescriptor.GetProvider(type))
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new DynamicTypeDescriptor(base.GetTypeDescriptor(objectType, instance), objectType, m_wrapped);
        }
    }

    internal class DynamicTypeDescriptor : CustomTypeDescriptor
    {
        private readonly Type m_type;
        private readonly Dictionary<PropertyDescriptor, PropertyDescriptor> m_wrapped;

        public DynamicTypeDescriptor(ICustomTypeDescriptor parent, Type type, Dictionary<PropertyDescriptor, PropertyDescriptor> wrapped)
            : base(parent)
        {
            m_type = type;
            m_wrapped = wrapped;
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return Wrap(base.GetProperties());
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return Wrap(base.GetProperties(attributes));
        }

        private PropertyDescriptorCollection Wrap(PropertyDescriptorCollection properties)
        {
            return new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>()
                .Where(x => x.IsBrowsable)
                .Select(Wrap)
                .ToArray());
        }

        /// <summary>One wrapper per property: the grid asks often for its converter, which reads the data source.</summary>
        private PropertyDescriptor Wrap(PropertyDescriptor property)
        {
            if (!m_wrapped.TryGetValue(property, out PropertyDescriptor wrapped))
            {
                wrapped = new DynamicPropertyDescriptor(property, m_type);
                m_wrapped.Add(property, wrapped);
            }
            return wrapped;
        }
    }

    internal class DynamicPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor m_inner;
        private readonly string m_displayName;
        private readonly UIDictionaryAttribute m_dictionary;
        private readonly UIListAttribute m_list;
        private TypeConverter m_converter;

        public DynamicPropertyDescriptor(PropertyDescriptor inner, Type type)
            : base(inner)
        {
            m_inner = inner;
            PropertyInfo property = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == inner.Name);
            m_displayName = property != null ? UIMemberDescriptor.Create(property).DisplayName : inner.DisplayName;
            m_dictionary = inner.Attributes.OfType<UIDictionaryAttribute>().FirstOrDefault();
            m_list = inner.Attributes.OfType<UIListAttribute>().FirstOrDefault();
        }

        public override string DisplayName => m_displayName;

        public override Type ComponentType => m_inner.ComponentType;

        public override Type PropertyType => m_inner.PropertyType;

        /// <summary>A [UIList] collection is edited in place, so it is editable even without a setter.</summary>
        public override bool IsReadOnly => m_list == null && m_inner.IsReadOnly;

        public override TypeConverter Converter
        {
            get
            {
                if (m_converter == null)
                {
                    m_converter = m_dictionary != null ? new DictionaryConverter(m_dictionary) : m_list != null ? new CollectionConverter() : m_inner.Converter;
                }
                return m_converter;
            }
        }

        public override object GetEditor(Type editorBaseType)
        {
            if (m_list != null && editorBaseType == typeof(UITypeEditor))
            {
                return new ListEditor(PropertyType, m_list.ReadOnly || !m_list.Editable);
            }
            return m_inner.GetEditor(editorBaseType);
        }

        public override object GetValue(object component)
        {
            return m_inner.GetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            if (m_list != null && m_inner.IsReadOnly)
            {
                OnValueChanged(component, EventArgs.Empty);
                return;
            }
            m_inner.SetValue(component, value);
        }

        public override bool CanResetValue(object component)
        {
            return m_inner.CanResetValue(component);
        }

        public override void ResetValue(object component)
        {
            m_inner.ResetValue(component);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return m_inner.ShouldSerializeValue(component);
        }
    }

    /// <summary>Offers the items of a [UIDictionary] data source as a drop-down list (their DisplayMember shown, their ValueMember stored).</summary>
    internal class DictionaryConverter : TypeConverter
    {
        private readonly List<KeyValuePair<string, object>> m_items = new List<KeyValuePair<string, object>>();

        public DictionaryConverter(UIDictionaryAttribute dictionary)
        {
            foreach (object item in (IEnumerable)dictionary.GetDataSource() ?? new object[0])
            {
                object display = GetMember(item, dictionary.DisplayMember);
                m_items.Add(new KeyValuePair<string, object>(Convert.ToString(display), GetMember(item, dictionary.ValueMember)));
            }
        }

        private static object GetMember(object item, string member)
        {
            return string.IsNullOrEmpty(member) ? item : item.GetType().GetProperty(member)?.GetValue(item);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(m_items.Select(x => x.Value).ToArray());
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string text)
            {
                return m_items.FirstOrDefault(x => x.Key == text).Value;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                foreach (KeyValuePair<string, object> item in m_items)
                {
                    if (Equals(item.Value, value))
                    {
                        return item.Key;
                    }
                }
                return Convert.ToString(value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>The property grid's collection editor for a [UIList] collection; a fixed (read-only or not editable) list only edits its items.</summary>
    internal class ListEditor : CollectionEditor
    {
        private readonly bool m_fixed;

        public ListEditor(Type type, bool fixedItems)
            : base(type)
        {
            m_fixed = fixedItems;
        }

        protected override Type CreateCollectionItemType()
        {
            return DynamicTypeDescriptionScope.GetItemType(CollectionType) ?? base.CreateCollectionItemType();
        }

        protected override Type[] CreateNewItemTypes()
        {
            return m_fixed ? new Type[0] : base.CreateNewItemTypes();
        }

        protected override bool CanRemoveInstance(object value)
        {
            return !m_fixed;
        }

        /// <summary>A fixed list keeps its items (and their order) whatever the editor's buttons did; the items are edited in place.</summary>
        protected override object SetItems(object editValue, object[] value)
        {
            return m_fixed ? editValue : base.SetItems(editValue, value);
        }
    }
}
