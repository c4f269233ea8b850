using System.Globalization;

namespace ZENTEZO.Structures.Saving
{
    public partial class StringDataReader
    {
        /// <summary>
        /// True for a missing value: no text, or one of the null markers the writer puts in place of one.
        /// </summary>
        public static bool IsNull(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return true;
            str = str.Trim();
            return str == BinaryDataStrings.STRING_NULLDOUBLE
                || str == BinaryDataStrings.STRING_NULLBOOL || str == BinaryDataStrings.STRING_NULLFLOAT;
        }

        /// <summary>
        /// True when the text reads as a number in the saving number format.
        /// </summary>
        public static bool IsNumeric(string str)
        {
            return double.TryParse(str, NumberStyles.Number | NumberStyles.AllowExponent, numberformat, out _);
        }
    }
}
