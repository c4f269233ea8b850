namespace ZENTEZO.Structures.Saving
{
    /// <summary>
    /// Marker strings the writer puts in place of a missing (null) value; the reader's IsNull
    /// recognises them.
    /// </summary>
    public static class BinaryDataStrings
    {
        public const string STRING_NULLDOUBLE = "NULLDOUBLE";
        public const string STRING_NULLBOOL = "NULLBOOL";
        public const string STRING_NULLFLOAT = "NULLFLOAT";
    }
}
