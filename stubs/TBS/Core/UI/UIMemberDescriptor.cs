// Replacement for the maker's TBS framework: the display name of a member or enum value, read from the
// resource class that the declaring type's [UIDisplay] names (key "<Type>_<Member>"), else the member's name.
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using TBS.UI.Attributes;

namespace TBS.UI
{
    public class UIMemberDescriptor
    {
        public string DisplayName { get; }

        private UIMemberDescriptor(string displayName)
        {
            DisplayName = displayName;
        }

        public static UIMemberDescriptor Create(object valueOrMemberInfo)
        {
            if (valueOrMemberInfo is MemberInfo member)
                return new UIMemberDescriptor(GetDisplayName(member));

            if (valueOrMemberInfo is Enum)
            {
                string name = valueOrMemberInfo.ToString();
                FieldInfo field = valueOrMemberInfo.GetType().GetField(name, BindingFlags.Public | BindingFlags.Static);
                return new UIMemberDescriptor(field != null ? GetDisplayName(field) : name);
            }

            return new UIMemberDescriptor(GetDisplayName(valueOrMemberInfo.GetType()));
        }

        private static string GetDisplayName(MemberInfo member)
        {
            Type owner = member as Type ?? member.DeclaringType;
            string key = member is Type ? member.Name : owner.Name + "_" + member.Name;
            UIDisplayAttribute display = owner.GetCustomAttribute<UIDisplayAttribute>(true);
            if (display?.ResourceType != null)
            {
                const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
                ResourceManager resourceManager = display.ResourceType.GetProperty("ResourceManager", flags)?.GetValue(null) as ResourceManager;
                CultureInfo culture = display.ResourceType.GetProperty("Culture", flags)?.GetValue(null) as CultureInfo;
                string text = resourceManager?.GetString(key, culture);
                if (text != null)
                    return text;
            }
            return member.Name;
        }
    }
}
