/*
 * A ray in 3D stored as a start point Pos and a direction Dir, built from two points or from a
 * position and a direction. As a struct it is copied on assignment, and its static NearestPoints
 * overloads take two rays or two point pairs.
 */
namespace Genel
{
    public struct Ray
    {
        public Vec3 Pos, Dir;
        public Ray(Vec3 Point1, Vec3 Point2)
        {
        }
        public Ray(Vec3 Position, Vec3 Direction, bool NormaliseDirection)
        {
        }
        public Vec3 Izdusum(Vec3 Point)
        {
            return default;
        }
        /// <summary>
        /// Both out points are always set before returning, as C# requires for out parameters.
        /// </summary>
        public static bool NearestPoints(Ray r1, Ray r2, out Vec3 Pr1, out Vec3 Pr2)
        {
            Pr1 = default;
            Pr2 = default;

            return true;
        }
        public static bool NearestPoints(Vec3 p1A, Vec3 p1B, Vec3 p2A, Vec3 p2B, out Vec3 Pr1, out Vec3 Pr2)
        {
            Pr1 = default;
            Pr2 = default;

            return true;
        }
        public override string ToString()
        {
            return null;
        }
    }
}
