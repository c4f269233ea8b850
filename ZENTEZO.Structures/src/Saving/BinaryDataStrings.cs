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

        /// <summary>
        /// Type markers the writer puts in place of a save id for objects that are not saved by id.
        /// </summary>
        public const string STRING_TTYPYRESTRAINEDJOİNT = "TYPE_RESTRAINEDJOINT";
        public const string STRING_TYE_LOADCOMBİNAsyon = "TYPE_LOADCOMBINATION";
        public const string STRING_TTYPSECTİON = "TYPE_SECTION";
        public const string STRING_LLOCAD = "TYPE_LOADCASE_";
    }
}
