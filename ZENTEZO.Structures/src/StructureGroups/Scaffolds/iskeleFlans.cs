/*
 * Scaffold group built entirely by iskelebase; the edges constructor hands its edges and the
 * ozlisi alignment value to the base constructor, which builds at once.
 */
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public class iskeleFlans : iskelebase
    {
        #region cons
        public iskeleFlans(EdgeBase[] edges) : base(edges, iskeleelemanhizalama.ozlisi) { }
        public iskeleFlans() { }
        #endregion


        #region methodes
        internal override void CreateSampleElement()
        {
        }
        #endregion
    }
}
