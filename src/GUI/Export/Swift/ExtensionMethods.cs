/*
 * Helpers that cut a string to at most a given length, keeping either its end or its start, and a
 * fixed-width formatter that cuts and then pads so the result has exactly the requested length.
 */
using System;

namespace FIBUGUI.GUI.Export.Swift
{
    static class ExtensionMethods
    {
        /// <summary>
        /// Keeps the last maxLength characters, so "ABCDEF" with 4 gives "CDEF"; a negative length
        /// throws even when s is null.
        /// </summary>
        public static string LimitLeft(this string s, int maxLength) {

            if (maxLength < 0)
                throw new ArgumentException("Negative length not allowed", "maxLength");

            // s could be null
            if (s == null || s.Length <= maxLength)
                return s;

            return s.Substring(s.Length - maxLength, maxLength);
        }

        /// <summary>
        /// Keeps the first maxLength characters, so "ABCDEF" with 4 gives "ABCD".
        /// </summary>
        public static string LimitRight(this string s, int maxLength)
        {

            if (maxLength < 0)
                throw new ArgumentException("Negative length not allowed", "maxLength");

            // s could be null
            if (s == null || s.Length <= maxLength)
                return s;

            return s.Substring(0, maxLength);
        }

        /// <summary>
        /// Null becomes empty first, so the result always has exactly maxLength characters:
        /// left-aligned "AB" with 4 gives "AB  ", and right-aligned "ABCDEF" with 4 gives "CDEF".
        /// </summary>
        public static string FixedLength(this string s, int maxLength, char paddingChar = ' ', bool leftAligned = true)
        {
            string strtmp = s ?? string.Empty;
            if (leftAligned)
            {
                return (strtmp.LimitRight(maxLength).PadRight(maxLength, paddingChar));
            }
            else
            {
                return (strtmp.LimitLeft(maxLength).PadLeft(maxLength, paddingChar));
            }
        }
    }
}
