// Small stand-in for the DevExpress utilities (DevExpress.Utils), written for this program: the
// float point that report controls are placed with.
namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; }
        public float Y { get; }
    }
}
