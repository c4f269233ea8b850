/*
 * Holds the settings for aligning a frame: an axis priority, a constraint for axis 3, another for
 * axis 2, and plane constraints both as an array and as a single one. Each setting sits in a
 * private field behind a public property of the same type. The public Aling method takes an
 * alignable frame and a rotation angle. The private helpers take the same frame alongside vectors,
 * frame axes or flags. ControlFlip compares a new vector with a target vector, and
 * calculaterotationaxis turns an old and a new FrameAxis into a double.
 */
namespace ZENTEZO.Structures.Alings
{
	using FiniteElements;
	using ZENTEZO.Graphics;
	using ZENTEZO.Structures.Alings.PositionConstarints;
	using System.Numerics;
	using System.Runtime.CompilerServices;
	using System.Windows.Media.Media3D;
	using System.Xaml.Schema;
	using Structures;

	public partial class FrameAlinger
	{


		/// <summary>
		/// Priority among the axis constraints, exposed through AxisPriority.
		/// </summary>
		private ConstarintPriority axisPriority;
		private AxisConstraint axis3Constarint;
		private AxisConstraint axis2Constarint;
		/// <summary>
		/// Several plane constraints are kept here and a single one in the next field;
		/// getallplaneconstarints yields them as one array.
		/// </summary>
		private PlaneConstarints[] planeConstarints;
		private PlaneConstarints planeConstarint;
		public ConstarintPriority AxisPriority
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

		public AxisConstraint Axis3Constarint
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

		public AxisConstraint Axis2Constarint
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

		public PlaneConstarints[] PlaneConstarints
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

		public PlaneConstarints PlaneConstarint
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
		private PlaneConstarints[] getallplaneconstarints()
        {
            return null;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void Aling(IAlingableFrame frame, float rotateangle = 0)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void Alingaxisandplane(IAlingableFrame frame, float rotateangle = 0)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void AlignAxis(IAlingableFrame frame)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void ControlFlip(Vector3d newvector, Vector3d hedefvector, IAlingableFrame frame,
            bool axis2)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private FrameAxis Alingaxis_inner(IAlingableFrame frame, bool alingv3, Vector3d alingdir)
        {
            return default;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private double calculaterotationaxis(FrameAxis axis,FrameAxis newaxis,bool alinv3)
        {
            return 0;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public FrameAlinger()
        {
        }
    }
}
