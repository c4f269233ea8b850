/*
 * Wraps a single plane constraint, which is passed to the constructor and exposed as
 * PlaneConstarint. AlingPoints takes an array of points and returns an array of points.
 */
namespace ZENTEZO.Structures.Alings
{
	using FiniteElements;
	using ZENTEZO.Graphics;
	using System.Numerics;
	using System.Runtime.CompilerServices;
	using System.Windows.Media.Media3D;
	using System.Xml.Serialization;
	public class SurfaceAlinger
	{
		/// <summary>
		/// Fully qualified type name, so no using for the PositionConstarints namespace is needed.
		/// </summary>
		private ZENTEZO.Structures.Alings.PositionConstarints.PlaneConstarints planeConstarint;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceAlinger(ZENTEZO.Structures.Alings.PositionConstarints.PlaneConstarints planecontraint)
        {
        }

		public ZENTEZO.Structures.Alings.PositionConstarints.PlaneConstarints PlaneConstarint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d[] AlingPoints(Vector3d[] points)
        {
            return null;
        }
    }
}
