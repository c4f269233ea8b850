/*
 * Grid entity for a GridArc; its CreateEntityInner is empty, so CreateEntity builds nothing for
 * it.
 */
using Drawing.Entities;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Grids.GridSystems
{
    public class GridArcEntity : GridStoryEntiy
    {
        public GridArc Grid;

        public GridArcEntity(object parentobject) : base(parentobject)
        {
        }

        public override void CreateEntityInner()
        {
        }
    }
}
