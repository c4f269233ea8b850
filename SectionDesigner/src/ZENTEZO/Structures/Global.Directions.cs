namespace ZENTEZO.Structures
{
    public static partial class Global
    {
        /// <summary>
        /// The local axes of a member's section: 2 (the minor axis) and 3 (the major axis).
        /// </summary>
        public const int Dir2 = 2;
        public const int Dir3 = 3;
    }
}
