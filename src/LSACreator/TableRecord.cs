/*
 * Represents one resource key as a row across the neutral resource and each localization of a
 * LibraryResource, with one TableRecordCulture per culture. It derives from CustomTypeDescriptor,
 * so property-based consumers see columns such as Key, NeutralValue and per-culture value,
 * comment, icon and flag columns instead of the class's real properties. Each column descriptor
 * finds the row's TableRecordCulture for its culture and reads or writes one property on it.
 * Writing to a culture with no localization yet creates it through
 * LibraryResource.AddLocalization. The column list is built once from CultureHelper.Cultures and
 * shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TBS.Reflection;

namespace LSACreator
{
    public class TableRecord : CustomTypeDescriptor
    {
        public LibraryResource LibraryResource { get; private set; }
        public TableRecordCulture Neutral { get; private set; }

        private String m_fullKey = null;
        public String FullKey
        {
            get
            {
                // Built on first read and then cached; assembly MyLib, resource Strings and key
                // Title give "MyLib/Strings/Title", and later name changes are not picked up.
                if (m_fullKey == null)
                {
                    m_fullKey = LibraryResource.Assembly.Name.Name + "/" + LibraryResource.Name + "/" + Key;
                }
                return m_fullKey;
            }
        }

        public String Key { get; private set; }
        public String NeutralValue { get { return Neutral.Value; } }
        

        /// <summary>
        /// Reading a culture without a localization returns null; writing creates the localization
        /// first and drops the value if it cannot be created.
        /// </summary>
        public String this[CultureInfo culture]
        {
            get
            {
                var result = GetTableRecordCulture(culture);
                if (result == null)
                    return null;
                return result.Value;
            }
            set
            {
                var result = GetTableRecordCulture(culture, true);
                if (result == null)
                    return;
                result.Value = value;
            }
        }

        /// <summary>
        /// Holds one TableRecordCulture per localization, while the neutral one is kept in Neutral.
        /// </summary>
        private List<TableRecordCulture> m_translations = new List<TableRecordCulture>();

        public TableRecord(LibraryResource libraryResource, String key)
        {
            LibraryResource = libraryResource;
            Key = key;
            Neutral = new TableRecordCulture(this, libraryResource.Neutral);
            // Localizations present at construction are captured here; later ones join
            // m_translations only through GetTableRecordCulture with addIfNotExists.
            foreach (var resource in libraryResource.Localizations)
            {
                m_translations.Add(new TableRecordCulture(this, resource));
            }
        }

        public TableRecordCulture GetTableRecordCulture(CultureInfo culture, Boolean addIfNotExists = false)
        {
            // The neutral culture always maps to Neutral, so the neutral resource is never
            // requested through AddLocalization.
            if (CultureHelper.IsNeutralLanguage(culture))
                return Neutral;

            // Matches cultures with CultureHelper.Equals rather than by reference.
            var model = m_translations.FirstOrDefault(x => CultureHelper.Equals(x.Culture, culture));
            if (model == null && addIfNotExists)
            {
                var resource = LibraryResource.AddLocalization(culture);
                if (resource == null)
                    return null;
                model = new TableRecordCulture(this, resource);
                m_translations.Add(model);
            }
            return model;
        }

        public ResourceData GetResourceData(CultureInfo culture)
        {
            // Returns null when the culture has no localization, and does not create one.
            var result = GetTableRecordCulture(culture);
            if (result == null)
                return null;
            return result.Resource;
        }

        public static String GetCultureValuePropertyName(CultureInfo culture)
        {
            // Column names replace hyphens so that they form valid property names, e.g. de-DE
            // gives "de_DEValue"; the neutral culture uses fixed names.
            if (CultureHelper.IsNeutralLanguage(culture))
                return "NeutralValue";
            return culture.Name.Replace("-", "_") + "Value";
        }
        public static String GetCultureCommentPropertyName(CultureInfo culture)
        {
            if (CultureHelper.IsNeutralLanguage(culture))
                return "Comment";
            return culture.Name.Replace("-", "_") + "Comment";
        }
        public static String GetCultureCommentIconPropertyName(CultureInfo culture)
        {
            if (CultureHelper.IsNeutralLanguage(culture))
                return "CommentIcon";
            return culture.Name.Replace("-", "_") + "CommentIcon";
        }
        public static String GetCultureFlagIconPropertyName(CultureInfo culture)
        {
            // The neutral resource has no flag columns, so both flag name helpers return null for
            // it.
            if (CultureHelper.IsNeutralLanguage(culture))
                return null;
            return culture.Name.Replace("-", "_") + "Flag";
        }
        public static String GetCultureFlagPropertyName(CultureInfo culture)
        {
            if (CultureHelper.IsNeutralLanguage(culture))
                return null;
            return culture.Name.Replace("-", "_") + "FlagName";
        }

        /// <summary>
        /// Shared by all instances and built on the first GetProperties call, so it reflects
        /// CultureHelper.Cultures as it stood at that moment.
        /// </summary>
        private static PropertyDescriptorCollection s_properties = null;

        /// <summary>
        /// Maps one column to a TableRecordCulture property for a fixed culture; a null culture
        /// selects the neutral record.
        /// </summary>
        private class CulturePropertyDescriptor : PropertyDescriptor
        {
            private CultureInfo m_culture;
            private PropertyInfo m_recordProperty;
            private Object m_defaultValue;

            public CulturePropertyDescriptor(String propertyName, CultureInfo culture, PropertyInfo recordProperty, Object defaultValue)
                : base(propertyName, new Attribute[0])
            {
                m_culture = culture;
                m_recordProperty = recordProperty;
                m_defaultValue = defaultValue;
            }

            public override bool IsReadOnly
            {
                // Getter-only properties such as CommentIcon and FlagIcon become read-only
                // columns.
                get { return !m_recordProperty.CanWrite; }
            }

            public override bool CanResetValue(object component)
            {
                return !IsReadOnly;
            }

            public override Type ComponentType
            {
                get { return typeof(TableRecord); }
            }

            public override Type PropertyType
            {
                get { return m_recordProperty.PropertyType; }
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            public override object GetValue(object component)
            {
                // Reads never create a localization; a missing one yields the default given at
                // construction, which is TranslationFlag.None for flag-name columns and null
                // otherwise.
                var result = ((TableRecord)component).GetTableRecordCulture(m_culture);
                if (result == null)
                    return m_defaultValue;
                return m_recordProperty.GetValue(result, null);
            }

            public override void SetValue(object component, object value)
            {
                // Writes create the localization when needed and are dropped if it cannot be
                // created.
                var result = ((TableRecord)component).GetTableRecordCulture(m_culture, true);
                if (result == null)
                    return;
                m_recordProperty.SetValue(result, value, null);
            }

            public override void ResetValue(object component)
            {
                // For Value and Comment, null removes the entry through Record's setters.
                SetValue(component, null);
            }
        }

        /// <summary>
        /// Exposes a real property of TableRecord, looked up by name through reflection; writes and
        /// resets do nothing.
        /// </summary>
        private class ReadOnlyPropertyDescriptor : PropertyDescriptor
        {
            public ReadOnlyPropertyDescriptor(String propertyName)
                : base(propertyName, new Attribute[0])
            {
            }

            public override bool IsReadOnly
            {
                get { return true; }
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override Type ComponentType
            {
                get { return typeof(TableRecord); }
            }

            public override Type PropertyType
            {
                get { return typeof(String); }
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            public override object GetValue(object component)
            {
                return component.GetType().GetProperty(this.Name).GetValue(component, null);
            }

            public override void SetValue(object component, object value)
            {

            }

            public override void ResetValue(object component)
            {
               
            }
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return this.GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attributes argument is not applied, so the same cached list is returned for any
            // filter.
            if (s_properties == null)
            {
                var valueProp = Property.Get<TableRecordCulture, String>(x => x.Value);
                var commentProp = Property.Get<TableRecordCulture, String>(x => x.Comment);
                var commentIconProp = Property.Get<TableRecordCulture, Image>(x => x.CommentIcon);
                var flagProp = Property.Get<TableRecordCulture, Image>(x => x.FlagIcon);
                var flagNameProp = Property.Get<TableRecordCulture, TranslationFlag>(x => x.Flag);

                var properties = new List<PropertyDescriptor>();

                // Key and NeutralValue come first, then the two neutral comment columns, then five
                // columns for each non-neutral culture in CultureHelper.Cultures order.
                properties.Add(new ReadOnlyPropertyDescriptor("Key"));
                properties.Add(new ReadOnlyPropertyDescriptor("NeutralValue"));

                // A null culture makes these columns read and write the Neutral record.
                properties.Add(new CulturePropertyDescriptor(GetCultureCommentPropertyName(null), null, commentProp, null));
                properties.Add(new CulturePropertyDescriptor(GetCultureCommentIconPropertyName(null), null, commentIconProp, null));


                foreach (var culture in CultureHelper.Cultures)
                {
                    if (CultureHelper.IsNeutralLanguage(culture))
                        continue;
                    properties.Add(new CulturePropertyDescriptor(GetCultureValuePropertyName(culture), culture, valueProp, null));
                    properties.Add(new CulturePropertyDescriptor(GetCultureCommentPropertyName(culture), culture, commentProp, null));
                    properties.Add(new CulturePropertyDescriptor(GetCultureCommentIconPropertyName(culture), culture, commentIconProp, null));
                    properties.Add(new CulturePropertyDescriptor(GetCultureFlagIconPropertyName(culture), culture, flagProp, null));
                    properties.Add(new CulturePropertyDescriptor(GetCultureFlagPropertyName(culture), culture, flagNameProp, TranslationFlag.None));
                    
                }
                s_properties = new PropertyDescriptorCollection(properties.ToArray());
            }
            return s_properties;
        }
    }
}
