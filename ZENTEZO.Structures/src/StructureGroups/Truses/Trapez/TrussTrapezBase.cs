using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses.Trapez
{
    /// <summary>
    /// Base for the trapezoidal trusses. Subclasses that do not override CreteAndUpdateChord or
    /// GetVerticalVisibltity get the behaviour defined here.
    /// </summary>
    public abstract partial class TrussTrapezBase : Truss
    {
        
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapezBase() : base()
        {
        }
        #endregion
        #region Properties

        public override string TrussType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The heights of the top chord over the bottom one at the truss's sides and at its
        /// middle (the sister sloped family's defaults, 60 and 100); a change rebuilds the truss.
        /// </summary>
        protected float hside = 60;
        protected float hmid = 100;

        public float Hside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hside;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (SetAndUpdateIfValueChange(ref hside, value))
                    CreateAndJoinTruss();
            }
        }
        public float Hmid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hmid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (SetAndUpdateIfValueChange(ref hmid, value))
                    CreateAndJoinTruss();
            }
        }
        #endregion

        #region Methods



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetSlope(double slopeangle)
        {
        }
        /// <summary>
        /// The bottom chord straight along the axis, the top chord Hside above its ends rising to
        /// Hmid above the middle (heights plumb), then the parts the variant names between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreteAndUpdateChord()
        {
            if (Dikme == null)
                CreateTrussPartInner();
            var axis = TrussCurve;
            var up = TrussUpDirection(axis.StartPoint, axis.EndPoint);
            BottomChord = Chord.CreateDuzChord(axis.StartPoint, axis.EndPoint);
            TopChord = Chord.CreateTriangleChord(axis.StartPoint + up * hside, axis.EndPoint + up * hside, hmid - hside, up);
            CreateNamedParts();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            // Any other element counts as congruent, whatever the mode.
            return true;
        }
        /// <summary>
        /// By default both end verticals are hidden. TrussTrapez6 and TrussTrapez7 override this to
        /// show them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
        {
            firsttvisible = false;
            lastvisible = false;
            
        }

        #endregion
    }
}
