namespace ZENTEZO.SolidL
{
    public partial class Solid
    {
        /// <summary>
        /// The first solid less the second.
        /// </summary>
        public static Solid operator -(Solid solid, Solid other) => solid.SplitSolid(other);
    }
}
