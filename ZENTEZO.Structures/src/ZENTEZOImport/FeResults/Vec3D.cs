namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    /// <summary>
    /// A vector of a member result record (single precision, like the record's buffers).
    /// </summary>
    public struct Vec3D
    {
        public float X;
        public float Y;
        public float Z;
    }
}
