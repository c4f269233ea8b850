namespace ZENTEZO.Structures
{
    public partial class ShapeCongruentOption
    {
        /// <summary>
        /// How strictly shapes are compared: Size compares thickness, below Size position too,
        /// Perimeter the outline too (PartPlate.IsShapeCongruent).
        /// </summary>
        int level;

        public static readonly ShapeCongruentOption Size = new ShapeCongruentOption { level = 1 };

        public static readonly ShapeCongruentOption Perimeter = new ShapeCongruentOption { level = 2 };

        public static bool operator <(ShapeCongruentOption a, ShapeCongruentOption b) => (a?.level ?? 0) < (b?.level ?? 0);

        public static bool operator >(ShapeCongruentOption a, ShapeCongruentOption b) => (a?.level ?? 0) > (b?.level ?? 0);
    }
}
