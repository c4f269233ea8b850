/*
 * Abstract base for a plane that a frame is aligned to. A subclass supplies the plane through
 * GetConstarintsPlane and says whether the frame surface is curved. The base class keeps a main
 * and a sub plane type, an alignment type, a plane offset and a general-alignment flag.
 * AlingPlane, AlingPlane_old and SetDock take a Frame, and the changeplane helpers and
 * AlingPlaneinner work on planes paired with connection surfaces.
 */
namespace ZENTEZO.Structures.Alings.PositionConstarints
{
	using FiniteElements;
	using ZENTEZO.Graphics;
	using ZENTEZO.Structures.Models;
	using ZENTEZO.Structures.StructureElements.Frames;
	using System.Runtime.CompilerServices;
	using System.Windows.Media.Media3D;
	using System.Xml.Serialization;

	public abstract class PlaneConstarints
	{
		/// <summary>
		/// Public fields, set directly without going through a property.
		/// </summary>
		public PlaneType MainPlaneType;
		public PlaneType SubPlaneType;
		private PlaneAlingType alingType;
		private float planeOfset;

		public abstract bool IsCurvedFrameSurface();

		/// <summary>
		/// The plane is nullable, so callers must handle no plane; consurf is an out parameter and
		/// is always assigned, and pos may be left out.
		/// </summary>
		public abstract PlaneD? GetConstarintsPlane(out ConnectionSurface consurf,
            Vector3d? pos = null);

		public PlaneAlingType AlingType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Public flag with no property around it.
		/// </summary>
		public bool UseGeneralAligment;
		public float PlaneOfset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(float);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        private float getplaneofset()
        {
            return default(float);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void AlingPlane_old(Frame frame)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private double changeplane_old(ref PlaneD plane, Frame alingframe,
            ConnectionSurface resultsurface)
        {
            return 0;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void AlingPlane(Frame frame)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private double changeplane(ref PlaneD plane, Frame alingframe,
            ConnectionSurface resultsurface, out Vector3d rayloc)
        {
            rayloc = default;
            return 0;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AlingPlaneinner(Frame frame, out PlaneD? consplane, out PlaneD? consplaneend, out ConnectionSurface surf1, out ConnectionSurface surf2)
        {
            consplane = default;
            consplaneend = default;
            surf1 = default;
            surf2 = default;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDock(Frame frame)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        protected PlaneConstarints()
        {
        }
	}
}
