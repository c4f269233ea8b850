/*
 * Abstract base for concrete beams that also act as anchorable objects through IAncharableObject.
 * The interface members give the beam's own height H and the beam itself, and the beam reports
 * that bolt anchor holes may be cut and that it can take part in steel assembly.
 * CreateCopyProperties returns null.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Foundation;
using SectionDesigner;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public abstract partial class ConcreteBeamBase : Beam, IAncharableObject
    {
        public ConcreteBeamBase() : base()
        {

        }
        public ConcreteBeamBase(Vector3d p1, Vector3d p2, GeometricSection section, FrameConcreteMaterial FrameMaterial) : base(p1, p2, section, FrameMaterial)
        {
        }
        public void AddConnectedColumns(StructureElement element)
        {

        }

        internal override bool IsBoltAnchorHoleCutable()
        {
            return true;
        }

        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }

        /// <summary>
        /// This explicit auto-property has its own backing field. It stays null until something
        /// sets it through the interface, and it is separate from the material passed to the
        /// constructor.
        /// </summary>
        FrameConcreteMaterial IAncharableObject.Material { get; set; }
        float IAncharableObject.GetH() { return H; }
        StructureElement IAncharableObject.StructureElement => this;

        public override StructureElement CreateCopyProperties()
        {
            return null;
        }
    }
}
