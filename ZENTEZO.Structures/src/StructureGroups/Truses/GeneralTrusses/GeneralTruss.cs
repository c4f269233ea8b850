/*
 * A Truss subclass whose chord and web-part properties have accessors that hold no state: each
 * getter returns null and each setter discards its value. CreateTrussPartInner builds four parts
 * with this truss as owner and passes them to those setters. GetAllTrussParts collects whatever
 * the getters return, in the same four-part order. Copying gives a fresh default instance, a slope
 * change has no effect, the chord step does nothing here, and both end verticals are reported
 * visible.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using ZENTEZO.Structures.StructureGroups.Truses.Sections;
using ZENTEZO.Structures.StructureGroups.Truses.Trapez;
using ZENTEZO.Structures.StructureGroups.Truses;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Loads;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    public class GeneralTruss : Truss
    {
        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralTruss()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter returns null on every call and the setter ignores its argument; the bottom
        /// chord property below behaves the same way.
        /// </summary>
        public TrussChord generaltopchord{ [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        public TrussChord generalbottomchord{ [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        /// <summary>
        /// Dikme, Diagonal, Zigzag and Capraz follow the same pattern, so reading any of them
        /// returns null whatever was last assigned.
        /// </summary>
        public TrussPartDikme Dikme{ [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        public TrussPartEgik Diagonal{ [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        public TrussPartZigZag Zigzag{ [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        public TrussPartCapraz Capraz{ [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopyProperties()
        {
            // No property of this instance is carried over, so the copy is a plain new
            // GeneralTruss in its default state.
            GeneralTruss res = new GeneralTruss();
           
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeneralTrussPart[] GetAllTrussParts()
        {
            // The order is Dikme, Diagonal, Zigzag, Capraz, the same order CreateTrussPartInner
            // uses; with the getters above, every element of the array is null.
            GeneralTrussPart[] res = new GeneralTrussPart[]
                {
                        Dikme, Diagonal, Zigzag, Capraz
                };
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetSlope(double slopeangle)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {
            // Each part gets a display name and this truss as its owner.
            Dikme = new TrussPartDikme("Dikme", this);
            Diagonal = new TrussPartEgik("Diagonal", this);
            Zigzag = new TrussPartZigZag("Zigzag", this);
            Capraz = new TrussPartCapraz("Capraz", this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreteAndUpdateChord()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
        {
            // Both ends are reported visible here, whereas TrussTrapezBase reports both hidden.
            firsttvisible = true;
            lastvisible = true;
        }

        public override string TrussType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "GeneralTruss";
            }
        }

        #endregion
    }
}
