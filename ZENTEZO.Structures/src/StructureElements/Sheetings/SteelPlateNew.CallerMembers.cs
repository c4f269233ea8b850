using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    // Values the callers of SteelPlateNew set and read under these names.
    public partial class SteelPlateNew
    {
        public float Thickness { get; set; }

        /// <summary>
        /// The section the plate is laid with.
        /// </summary>
        public SheetingSection Officerrow { get => Section; set => Section = value; }

        /// <summary>
        /// The direction of the plate's first edge, along which its holes are laid.
        /// </summary>
        public Vector3d XDirection => (Wires[0].Points[1] - Wires[0].Points[0]).Normalize();

        /// <summary>
        /// The spacing of the plate's holes along XDirection (metres).
        /// </summary>
        public float XDistance { get; set; }

        /// <summary>
        /// The clearance the holes keep from the plate's bound (feet, as the holes are laid).
        /// </summary>
        public float Distance { get; set; }

        /// <summary>
        /// Lays the plate on the bound.
        /// </summary>
        void CreateSheetingBasePlate(SolidL.Wire bound)
        {
            CreateWireShape(new SurfaceElements.Wire(bound.Points));
        }

        /// <summary>
        /// The plate's body: its bound moved Thicknes along its normal, less its hole wires where
        /// the holes are used.
        /// </summary>
        Solid Getsteelsolidmodel(DrawingSolidOption drawoption, bool useholes)
        {
            var solid = Solid.CreateExtrudeSolid(Wires[0].Points, Normal, Thicknes);
            foreach (var hole in Wires.Skip(1).Where(h => useholes))
            {
                solid = solid.SplitSolid(Solid.CreateExtrudeSolid(hole.Points.Select(p => p - Normal * Thicknes).ToArray(), Normal, 3 * Thicknes));
            }
            return solid;
        }
    }

    public partial class SheetingSection
    {
        /// <summary>
        /// The elements laid with this section, the sample one first.
        /// </summary>
        public List<StructureElement> Elements { get; } = new List<StructureElement>();

        public void Add(StructureElement element, bool issample)
        {
            Elements.Remove(element);
            Elements.Insert(issample ? 0 : Elements.Count, element);
        }
    }
}
