/*
 * Holds a concrete material for a general-shape element and hands it to the base class through the
 * material override, while leaving solid construction to the base unchanged; its info text is
 * built from that material's data.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.GeneralShapeElements.BaseConnectionElements;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements
{
    /// <summary>
    /// Beton Hacimleri
    /// </summary>
    public class ConcreteGeneralShape : GeneralShapeElementBase
    {
        private FrameConcreteMaterial yy;
        public ConcreteGeneralShape() : base()
        {

        }
        protected override SolidBrep GetShapeSolid()
        {
            return base.GetShapeSolid();
        }
        public FrameConcreteMaterial Material { get => yy; set => yy = value; }


        protected override FrameMaterial GetMaterial()
        {
            return Material;
        }

        public override string GetObjectStringInfo(bool issimple)
        {
            // Reads the entry keyed "C" from the material data, so Material must be set before
            // this is called.
            return "Beton " + Material.Data["C"];
        }
    }
}
