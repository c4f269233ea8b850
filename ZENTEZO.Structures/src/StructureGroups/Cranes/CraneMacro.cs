using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    /// <summary>
    /// A crane group whose runway brackets are built up on its columns: horizontal base beams
    /// between two side flanges, the flanges on a column and under the seat plate.
    /// </summary>
    public abstract class CraneMacro : CranemakroBase
    {
        public Column[] Columns { get; set; }

        public StructureBaseElement[] HorizontalBaseBeams { get; set; }

        public StructureBaseElement[] HorizontalBaseSideFlanges { get; set; }

        public StructureBaseElement CraneMesnetPrensibPatch { get; set; }
    }
}
