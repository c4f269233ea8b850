using Drawing.Entities;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Structures.StructureElements
{
    // Values the callers of ShapeElementBase set and read under these names.
    public partial class ShapeElementBase
    {
        public string Name { get; set; }

        public SheetingSection Section { get; set; }

        public float _thicknes { get; set; }

        /// <summary>
        /// The texture plates are drawn with (one for the whole type).
        /// </summary>
        public static EntitiyTexture2d platetexture { get; set; }

        /// <summary>
        /// The shape's contents (elements carried by it, its water lines).
        /// </summary>
        protected Walls.IcerikCollection _icerikCollection = new Walls.IcerikCollection();

        /// <summary>
        /// The openings (doors) cut into the shape.
        /// </summary>
        protected System.Collections.Generic.List<Walls.Door> _openings = new System.Collections.Generic.List<Walls.Door>();

        /// <summary>
        /// The openings (doors) cut into the shape, as its last update found them.
        /// </summary>
        public System.Collections.Generic.IReadOnlyList<Walls.Door> Openings => _openings;

    }
}
