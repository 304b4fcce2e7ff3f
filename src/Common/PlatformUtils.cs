/*
 * Packs a string array into one '|'-separated string and unpacks it again. Each element is written
 * as Base64 of its UTF-8 bytes, while null and empty elements become the fixed markers "(n)" and
 * "(z)". Base64 text never contains '|' or parentheses, so separators and markers cannot clash
 * with data. ParseParamString reverses CreateParamString element by element.
 */
using UnityEngine;
using System;
using System.Text;

namespace Octopus.Common
{
    /// <summary>
    /// Utilities wrapping platform specifics.
    /// </summary>
    public static class PlatformUtils
    {
        #region public APIs
        private const string NULL_STRING_ENCODING = "(n)";
        private const string EMPTY_STRING_ENCODING = "(z)";
        /// <summary>
        /// Must match the '|' written by CreateParamString.
        /// </summary>
        private static readonly char[] SPLITTER = new[] { '|' };

        public static string CreateParamString(params string[] strs)
        {
            // An empty array gives an empty string, which ParseParamString turns back into an
            // empty array.
            if (strs.Length == 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strs.Length; ++i)
            {
                var s = strs[i];
                if (s == null)
                {
                    sb.Append(NULL_STRING_ENCODING);
                }
                else if (s.Length == 0)
                {
                    sb.Append(EMPTY_STRING_ENCODING);
                }
                else
                {
                    var encodedParamStr = Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
                    sb.Append(encodedParamStr);
                }

                // The separator goes only between elements, e.g. {"a", null} gives "YQ==|(n)".
                if (i + 1 < strs.Length)
                {
                    sb.Append('|');
                }
            }

            return sb.ToString();
        }

        public static string[] ParseParamString(string encodedParamString)
        {
            if (string.IsNullOrEmpty(encodedParamString))
            {
                return new string[0];
            }

            // Encoded elements are never empty, so dropping empty entries loses no real element.
            var strs = encodedParamString.Split(SPLITTER, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < strs.Length; ++i)
            {
                var ms = strs[i];
                if (ms == NULL_STRING_ENCODING)
                {
                    strs[i] = null;
                }
                else if (ms == EMPTY_STRING_ENCODING)
                {
                    strs[i] = string.Empty;
                }
                else
                {
                    // Text that is not valid Base64 makes Convert.FromBase64String throw
                    // FormatException.
                    strs[i] = Encoding.UTF8.GetString(Convert.FromBase64String(ms));
                }
            }

            return strs;
        }
        #endregion //public APIs
    }
}
