namespace ZENTEZO.Structures.Saving
{
    // Members the connections use to read their own values.
    public partial class StringDataReader
    {
        /// <summary>
        /// The bool the text holds; a missing value or any other text reads as false.
        /// </summary>
        /// <summary>
        /// A new object of the type the text names (null for a missing value or an unknown type).
        /// </summary>
        public object Read(string str)
        {
            if (IsNull(str))
                return null;
            var type = ReadRtpe(str);
            return type == null ? null : System.Activator.CreateInstance(type, true);
        }

        public bool ReadBool(string str)
        {
            return !IsNull(str) && bool.TryParse(str.Trim(), out var value) && value;
        }
    }
}
