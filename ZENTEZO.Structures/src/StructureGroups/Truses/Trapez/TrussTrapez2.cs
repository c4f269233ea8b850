/*
 * A trapezoid truss variant that, unlike TrussTrapez1, lays its chords right after creating its
 * four parts. Calling CreateTrussPartInner alone therefore produces both chords and the named
 * parts.
 */
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses.Trapez
{
    public class TrussTrapez2 : TrussTrapezBase
    {

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapez2(ZENTEZO.Graphics.Vector3d node1, ZENTEZO.Graphics.Vector3d node2) : base()
        {
            CreateTruss(node1, node2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapez2() : base()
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

            // Dikme is set above, so if it keeps that value, the base null check passes and the
            // chords and named parts are laid without coming back into this method.
            CreteAndUpdateChord();
        }
        
        #endregion
    }
}
