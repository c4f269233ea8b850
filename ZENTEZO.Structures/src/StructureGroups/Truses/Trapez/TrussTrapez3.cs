/*
 * A trapezoid truss variant with four parts: Dikme, Diagonal, Zigzag and Capraz. Its chords come
 * from TrussTrapezBase.CreteAndUpdateChord, which creates these parts first if Dikme is null.
 */
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses.Trapez
{
    public class TrussTrapez3 : TrussTrapezBase
    {

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapez3(ZENTEZO.Graphics.Vector3d node1, ZENTEZO.Graphics.Vector3d node2) : base()
        {
            // Builds the truss between the two nodes through CreateTruss; the parameterless
            // constructor leaves that to a later call.
            CreateTruss(node1, node2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussTrapez3() : base()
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
        }
        #endregion
    }
}
