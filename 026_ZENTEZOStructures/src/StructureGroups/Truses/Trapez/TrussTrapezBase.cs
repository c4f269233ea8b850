using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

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

        public float Hside
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float Hmid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        #endregion

        #region Methods



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetSlope(double slopeangle)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreteAndUpdateChord()
        {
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
