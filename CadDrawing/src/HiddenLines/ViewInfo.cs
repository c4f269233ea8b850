using ZENTEZO.Graphics;

namespace CadDrawing.HiddenLines
{
    /// <summary>
    /// A view: the direction looked along (Front), the screen's up and right, and the reference
    /// point the view coordinates are measured from. A point's view coordinates are its distances
    /// along Right and Up, and its depth along Front (nearer points have smaller depth).
    /// Front_level and Back_level are the cut depths in front of and behind the reference point.
    /// </summary>
    public class ViewInfo
    {
        public Vector3d Front;
        public Vector3d Up;
        public Vector3d Right;
        public Vector3d Referencepoint;
        public double Front_level = 1.5;
        public double Back_level = 1.5;

        public ViewInfo()
        {
        }

        /// <summary>
        /// A view direction given by a forward vector and an up vector.
        /// </summary>
        public ViewInfo(Vector3d forward, Vector3d up)
        {
            Front = forward.Normalize();
            Up = up.Normalize();
            Right = Vector3d.Cross(Front, Up).Normalize();
        }

        /// <summary>
        /// Replaces each point by its view coordinates.
        /// </summary>
        public void Project(Vector3d[] points)
        {
            for (int i = 0; i < points.Length; i++)
                points[i] = ProjectNew(points[i]);
        }

        public Vector3d ProjectNew(Vector3d point)
        {
            var d = point - Referencepoint;
            return new Vector3d(d.Dot(Right), d.Dot(Up), d.Dot(Front));
        }
        public Vector3d[] ProjectNew(Vector3d[] points)
        {
            var res = (Vector3d[])points.Clone();
            Project(res);
            return res;
        }

        /// <summary>
        /// The model point of view coordinates.
        /// </summary>
        public Vector3d UnProject(Vector3d viewpoint)
        {
            return Referencepoint + Right * viewpoint.x + Up * viewpoint.y + Front * viewpoint.z;
        }
    }
}
