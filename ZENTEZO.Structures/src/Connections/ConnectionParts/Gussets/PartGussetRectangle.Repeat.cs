/*
 * Rectangular gusset part on a frame end, sized by width b and height h, with inner and outer
 * corner chamfers and a side offset, all exposed as properties. Creation runs the base setup and
 * then colours the part and both chamfers. Updates run only while IsValid holds, and the mid-plane
 * position is derived from the mesh through centerfinfer. CreateCopy builds a detached instance
 * through the parameterless constructor.
 */
using System.Numerics;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public class PartGussetRectangle : PartGusset
    {
        protected float b;
        protected float h;
        protected ChamferBase innercornerchamfer;
        protected ChamferBase outercornerchamfer;
        protected float sideofset;

        public PartGussetRectangle() { }

        public PartGussetRectangle(ZENTEZO.Structures.StructureElements.Frames.Frame structurelement1, bool IstartNode, Vector3d gussetpositiondir)
            : base(structurelement1, IstartNode, gussetpositiondir)
        {
        }

        public Vector3d GussetDir { get; set; }

        public Vector3d center { get; set; } = new Vector3d();

        /// <summary>
        /// Both chamfers must be assigned before this runs, since their Color is set without a null
        /// check.
        /// </summary>
        protected override void CreateInner()
        {
            base.CreateInner();
            

            this.Color = darkColor;
            this.innercornerchamfer.Color = AlvangsColorBrush1.Instance.Color;
            this.outercornerchamfer.Color = AlvangsColorBrush2.Instance.Color;
        }

        protected override void UpdateInner()
        {
            // Invalid gussets skip the base update entirely, so their geometry keeps its last
            // state.
            if (!IsValid)
                return;

            base.UpdateInner();
        }

        public float B { get => b; set => b = value; }
        public float H { get => h; set => h = value; }
        public ChamferBase InnerCornerChamfer { get => innercornerchamfer; set => innercornerchamfer = value; }

        public ChamferBase OuterCornerChamfer { get => outercornerchamfer; set => outercornerchamfer = value; }
        public float SideOfset { get => sideofset; set => sideofset = value; }

        /// <summary>
        /// Empty hook that PartGussetRectangleForPipe overrides.
        /// </summary>
        protected virtual void kur()
        {
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return centerfinfer(mesh);
            }
        }

        /// <summary>
        /// The copy carries PartNo, center, GussetDir, h, b and the corner chamfers.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            // The parameterless constructor is used, so no frame, node flag or direction reaches
            // the base class for the copy.
            PartGussetRectangle frame = new PartGussetRectangle();
            frame.PartNo = PartNo;
            frame.center = center;
            frame.GussetDir = GussetDir;
            frame.h = h;
            frame.b = b;
            frame.innercornerchamfer = innercornerchamfer;
            frame.outercornerchamfer = outercornerchamfer;

            return frame;
        }
    }
}
