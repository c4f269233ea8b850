/*
 * Plane constraint built from one given plane. Its plane query always sets the connection surface
 * to L1Bottom, and it always reports the frame surface as curved.
 */
namespace ZENTEZO.Structures.Alings.PositionConstarints
{
	using ZENTEZO.Graphics;
	using ZENTEZO.Structures.Models;
	using System.Runtime.CompilerServices;

	public class PlaneConstarintsConstant : PlaneConstarints
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        public PlaneConstarintsConstant(PlaneD plane)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override PlaneD? GetConstarintsPlane(out ConnectionSurface consurf,
            Vector3d? pos = null)
        {
            // The out surface is L1Bottom whatever pos is.
            consurf = ConnectionSurface.L1Bottom;
            return null;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsCurvedFrameSurface()
        {
            return true;
        }
    }
}
