namespace Brinefen.Core
{
    using System;

    /// <summary>
    /// Helper class for strongly typed enumerations
    /// </summary>
    /// <typeparam name="TEnum">The enumeration type</typeparam>
    public static class EnumHelper<TEnum>
    {
        /// <summary>
        /// Checks if the value exists in the enumeration
        /// </summary>
        /// <param name="itemString">The value to check</param>
        /// <returns>Returns true if the requested value exists in the enumeration</returns>
        public static Boolean IsDefined(String itemString)
        {
            try
            {
                var itemValue = (TEnum) Enum.Parse(typeof (TEnum), itemString, true);
                // Parse also accepts numbers and comma-separated names. An undefined number fails
                // IsDefined, but a value that formats as a flags combination contains a comma and
                // counts as defined, for example "Read, Write".
                return Enum.IsDefined(typeof (TEnum), itemValue) || itemValue.ToString().Contains(",");
            }
            catch (ArgumentException)
            {
                // Empty, unknown or null input, or a TEnum that is not an enum, ends here as
                // false. ArgumentNullException derives from ArgumentException.
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the value of the requested item
        /// </summary>
        /// <param name="itemString">The value to get</param>
        /// <returns>Returns the value of the requested item</returns>
        public static Int32 GetValue(String itemString)
        {
            return Convert.ToInt32(GetEnumItem(itemString));
        }
 
        /// <summary>
        /// Returns the enum item for the itemString
        /// </summary>
        /// <param name="itemString">The requested item</param>
        /// <returns>Returns the TEnum from the enum item</returns>
        public static TEnum GetEnumItem(String itemString)
        {
            if (!IsDefined(itemString))
            {
                throw new ArgumentException(string.Format("The string {0} is not an item of the {1} enumeration", itemString, typeof (TEnum)));
            }

            return (TEnum) Enum.Parse(typeof (TEnum), itemString, true);
        }

        /// <summary>
        /// Gets the enum item from the value 
        /// </summary>
        /// <param name="itemValue">The value of the enum item</param>
        /// <returns>Returns the enum item</returns>
        public static TEnum GetEnumItem(Int32 itemValue)
        {
            // Nothing is checked here, so an integer with no matching member still yields a TEnum
            // holding that value.
            return (TEnum) Enum.ToObject(typeof (TEnum), itemValue);
        }       
    }   
}
