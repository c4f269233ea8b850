/*
 * Abstract base that joins StructureGroup with the shape-container interface for space-truss
 * groups, constructed only through derived classes.
 */
namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    public abstract class SpaceShapeBase : StructureGroup, Shapes.IcontainShapes
    {
        public Shapes.EdgeBase[] getedges()
        {
            return null;
        }
        public void calculateboundinfo()
        {

        }
        protected SpaceShapeBase()
        {
        }

        public Shapes.ShapeBase[] GetShapes()
        {
            return null;
        }
    }
}
