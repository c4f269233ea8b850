/*
 * A rectangle truss variant whose two constructors both finish with CreateChordsAndPart. The
 * six-argument form passes the nodes, bölümsayısı, yanyükseklik, olukmesafesi and updirection to
 * TrussRectangleBase unchanged. Its parts are Dikme, Diagonal, Zigzag and Capraz, and
 * CreteAndUpdateChord runs right after they are created.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public class TrussRectangle1 : TrussRectangleBase
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussRectangle1(ZENTEZO.Graphics.Vector3d node1, ZENTEZO.Graphics.Vector3d node2, int bölümsayısı, double yanyükseklik, double olukmesafesi, ZENTEZO.Graphics.Vector3d updirection)
            : base(node1, node2, bölümsayısı, yanyükseklik, olukmesafesi, updirection)
        {
            CreateChordsAndPart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussRectangle1()
        {
            // Runs after the base parameterless constructor, so the truss is built from whatever
            // default values the base sets.
            CreateChordsAndPart();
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

            CreteAndUpdateChord();

        }
        #endregion
    }
}
