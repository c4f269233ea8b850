/*
 * Holds a structure's elements sorted by kind, from frames and columns to foundations, mat slabs
 * and surface elements, each in its own public settable property, so any code holding the object
 * can replace a whole group; ConnectorFrame keeps one in its Groups field.
 */
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;


namespace ZENTEZO.Structures.ElementConnectors
{
    public class ElementGroups
    {
        public ElementGroups(StructureElement[] elements)
        {
        }

        public Frame[] Frames { get; set; }
        public Beam[] Beams { get; set; }
        public Column[] Columns { get; set; }
        public FoundationSingle[] singlefoundations { get; set; }
        public TieBeam[] BağKirişi { get; set; }
        public FoundationContinuous[] continuousfoundations { get; set; }
        public MatSlab[] Matslaps { get; set; }
        public SurfaceElement[] SurfaceElements { get; set; }
    }
}
