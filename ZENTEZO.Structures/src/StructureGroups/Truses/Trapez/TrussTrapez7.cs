using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses.Trapez
{
    /// <summary>
    /// A trapezoid truss variant shaped like TrussTrapez6: it lays its chords right after creating
    /// its four parts and shows both end verticals, which TrussTrapezBase hides. The
    /// CreteAndUpdateChord override adds nothing beyond calling the base method.
    /// </summary>
    public class TrussTrapez7 : TrussTrapezBase
    {
        #region Constructors


        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapez7(ZENTEZO.Graphics.Vector3d node1, ZENTEZO.Graphics.Vector3d node2) : base()
        {
            // Starts the build between the two nodes through CreateTruss; without nodes, nothing
            // is built.
            CreateTruss(node1, node2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapez7() : base()
        {
        }
        #endregion
       
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateTrussPartInner()
        {
            Dikme = new TrussPartDikme("Dikme", this);

            Diagonal = new TrussPartEgik("Diagonal", this);
            Zigzag = new TrussPartZigZag("Zigzag", this);
            Capraz = new TrussPartCapraz("Capraz", this);
            // If CreateTrussPartInner was entered from the base chord step because Dikme was null,
            // the chords and named parts are laid twice: once by this nested call, with Dikme
            // keeping its value, and once more when the outer call resumes.
            CreteAndUpdateChord();


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreteAndUpdateChord()
        {
            // Laid as the other trapezoids; only the end verticals differ.
            base.CreteAndUpdateChord();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
        {
            firsttvisible = true;
            lastvisible = true;
        }

        #endregion
    }
}
