/*
 * Scaffold group built entirely by iskelebase; the edges constructor hands its edges and the Hmi
 * alignment value to the base constructor, which builds at once.
 */
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;




namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public class iskeleH : iskelebase
    {
        #region cons
        public iskeleH(EdgeBase[] edges) : base(edges, iskeleelemanhizalama.Hmi) { }
        public iskeleH() { }
        #endregion


        #region methodes
        internal override void CreateSampleElement()
        {
        }
        #endregion
    }
}
