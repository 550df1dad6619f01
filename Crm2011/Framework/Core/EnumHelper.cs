/*
 * Converts between strings, integers and members of an enum type, matching names
 * case-insensitively and validating strings before converting them.
 */
using System;

namespace Crm2011.Framework.Core
{
    public static class EnumHelper<TEnum>
    {
        public static bool IsDefined(string itemString)
        {
            TEnum obj;

            try
            {
                obj = (TEnum)Enum.Parse(typeof(TEnum), itemString, true);
            }
            catch (ArgumentException)
            {
                return false;
            }

            // Numeric strings such as "42" parse even without a matching member and are rejected
            // unless the text form has a comma; a flags value like "A, B" is accepted.
            return Enum.IsDefined(typeof(TEnum), obj) || obj.ToString().Contains(",");
        }

        public static int GetValue(string itemString)
        {
            return Convert.ToInt32(GetEnumItem(itemString));
        }

        public static TEnum GetEnumItem(string itemString)
        {
            if (!IsDefined(itemString))
            {
                throw new ArgumentException(
                    string.Format(
                    "The string {0} is not an item of the {1} enumeration",
                    itemString,
                    typeof(TEnum)));
            }

            return (TEnum) Enum.Parse(typeof(TEnum), itemString, true);
        }

        public static TEnum GetEnumItem(int itemValue)
        {
            // Performs no validation, so any integer yields a value.
            return (TEnum)Enum.ToObject(typeof(TEnum), itemValue);
        }
    }
}
