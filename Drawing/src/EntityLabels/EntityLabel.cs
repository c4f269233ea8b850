/*
 * Represents a text label anchored at a 3D point: the constructor converts the point to Vector3f
 * and projects it to a 2D position kept in xPos and yPos, and Color starts as white.
 */
using System.Drawing;
using System.Drawing.Text;
using ZENTEZO.Graphics;

namespace Drawing.EntityLabels
{
    public partial class EntityLabel
    {
        internal double xPos;
        internal double yPos;

        protected string text;

        public Color Color = Color.White;

        public EntityLabel(string text, Vector3d point)
        {
            CalculaterProjectionPoint((new Vector3f(point)), out xPos, out yPos);
        }


        public void UpdatePos(MatrixDG model, MatrixDG view, MatrixDG projection, ZENTEZO.Graphics.RectangleF viewport)
        {
        }


        public void Draw(int offsetX, int offsetY, float positionScale, int fontbase, int fontbasebold, Font font, Font fontbold)
        {
        }
    }
}
