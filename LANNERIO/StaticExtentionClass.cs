/*
 * Helpers that turn a number or a name into an enum value with a caller-supplied fallback, and
 * that convert text to title case.
 */
using System;


namespace LANNERIO
{
    public static class StaticExtentionClass
    {
        /// <summary>
        /// Converts ushort to enum T
        /// </summary>
        public static T ParseEnum<T>(ushort value, T defaultValue)
            where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            try
            {
                // Enum.ToObject does not check that the number is a defined member, so an
                // undefined value is returned as is. The default is used only if the conversion
                // throws.
                return (T)Enum.ToObject(typeof(T), value);
            }
            catch { }

            return defaultValue;
        }

        /// <summary>
        /// Converts string to enum T
        /// </summary>
        public static T ParseEnum<T>(string value, T defaultValue)
            where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            if (String.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            // Itterate names de-alliased to lower case
            foreach (T m in Enum.GetValues(typeof(T)))
            {
                // The match is case-insensitive after trimming the input. For aliased values only
                // the name ToString picks can match, for example only one of DV, ULH and DC for
                // ProductNumbers.
                if (m.ToString().ToLower().Equals(value.Trim().ToLower()))
                {
                    return m;
                }
            }

            return defaultValue;
        }

        public static string ToTitelCase(this string s)
        {
            // Lower-casing first makes all-capital words title-cased too, since ToTitleCase leaves
            // words in capitals unchanged; the current culture decides the casing rules.
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(s.ToLower());
        }
    }
}
