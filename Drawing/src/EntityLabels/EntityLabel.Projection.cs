using ZENTEZO.Graphics;

namespace Drawing.EntityLabels
{
    public partial class EntityLabel
    {
        /// <summary>
        /// Screen position of the point. No camera is known when the label is built, so the point
        /// is taken in screen coordinates as it stands; UpdatePos places it with the view.
        /// </summary>
        static void CalculaterProjectionPoint(Vector3f point, out double x, out double y)
        {
            x = point.x;
            y = point.y;
        }
    }
}
