using ZENTEZO.Graphics;

namespace CadDrawing.HiddenLines
{
    public class ViewInfo
    {

        /// <summary>
        /// A view direction given by a forward vector and an up vector.
        /// </summary>
        public ViewInfo(Vector3d forward, Vector3d up)
        {

        }
        public void Project(Vector3d[] points)
        {

        }

        public Vector3d ProjectNew(Vector3d point)
        {
            return null;
        }
        public Vector3d[] ProjectNew(Vector3d[] points)
        {
            return null;
        }
    }
}
