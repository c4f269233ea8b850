/*
 * Plane constraint set up from an array of points and an optional forcing direction. Its plane
 * query sets the connection surface to the enum's default value, and it always reports the frame
 * surface as curved.
 */
namespace ZENTEZO.Structures.Alings.PositionConstarints
{
	using FiniteElements;
	using Graphics;
	using ZENTEZO.Structures.Models;
	using System.Runtime.CompilerServices;

	public class PlaneConstarintsFromPoints : PlaneConstarints
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        public PlaneConstarintsFromPoints(Vector3d? planeforcedir, Vector3d[] points)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override PlaneD? GetConstarintsPlane(out ConnectionSurface consurf,
            Vector3d? pos = null)
        {
            consurf = default;
            return null;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsCurvedFrameSurface()
        {
            return true;
        }
	}
}
