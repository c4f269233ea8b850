using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Grids
{
    // Copied from GridHelper.cs, which stays out of the build (nothing calls GridHelper; written
    // against an API no part holds); GridStoryEntiy uses this class.
    public class GridIntersectPoint
    {
        public Vector3d ConnectionPoint { get; }

        public GridIntersectPoint(Grid[] aks, Vector3d connectionpoint)
        {
            ConnectionPoint = connectionpoint;
        }

        public float? Isıntersect(Ray ray, float sphereradius)
        {
            // This overload converts the point to single precision first.
            var k = ray.Intersects(new BoundingSphere(ConnectionPoint.ToVector3f(), sphereradius));
            return k;
        }

        public double? Isıntersect(RayD ray, double sphereradius)
        {
            var k = ray.Intersect(new BoundingSphereD(ConnectionPoint, sphereradius));
            return k;
        }
    }
}
