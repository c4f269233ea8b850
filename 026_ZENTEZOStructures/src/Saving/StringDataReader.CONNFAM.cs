namespace ZENTEZO.Structures.Saving
{
    // Members the connections use to read their own values.
    public partial class StringDataReader
    {
        /// <summary>
        /// The bool the text holds; a missing value or any other text reads as false.
        /// </summary>
        public bool ReadBool(string str)
        {
            return !IsNull(str) && bool.TryParse(str.Trim(), out var value) && value;
        }
    }
}
