namespace ZENTEZO.Structures.Saving
{
    // Members the connections use to write their own values.
    public partial class StringDataWriter
    {
        /// <summary>
        /// Writes a value under its key: the key, then the value between separators.
        /// </summary>
        public void WriteBool(string key, bool value)
        {
            Write(key);
            WriteNullableBool(value);
        }
    }
}
