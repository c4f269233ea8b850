/*
 * Holds a view bound's width and height, plus a static factory taking projection, model and view
 * matrices with a width and height.
 */
using ZENTEZO.Graphics;

namespace CadDrawing.HiddenLines
{
    public class ProjectionInfo
    {

        public static ProjectionInfo CreatePerspectiveView(MatrixDG projection, MatrixDG model, MatrixDG view, float width, float height)
        {
            return null;
        }

        public float ViewBoundWidth;
        public float ViewBoundHeight;
        bool useperspective;
    }
}
