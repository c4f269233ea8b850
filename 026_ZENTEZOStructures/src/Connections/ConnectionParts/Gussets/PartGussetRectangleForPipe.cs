using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public partial class PartGussetRectangleForPipe :PartGussetRectangle
    {
        public PartGussetRectangleForPipe() { }

        public PartGussetRectangleForPipe(Frame structurelement1, bool IstartNode, float angle)
        {
        }

        /// <summary>
        /// The result is a nullable Vector3d, so callers must allow for no position coming back.
        /// </summary>
        Vector3d? findposition(Vector3d grpoint)
        {
            return null;
        }

        protected override void kur()
        {
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get { return default(Vector3d); }
        }

        /// <summary>
        /// The copy relies on the public parameterless constructor.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            var c = new PartGussetRectangleForPipe();
            return c;
        }
    }
}
