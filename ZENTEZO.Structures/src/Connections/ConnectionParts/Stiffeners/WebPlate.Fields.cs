/*
 * Declares the fields of the partial WebPlate class, a PartPlate that also implements
 * IRectanglePlate.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public partial class WebPlate : PartPlate, IRectanglePlate
    {
        /// <summary>
        /// Internal, so code anywhere in the assembly can reach it, unlike the private frame field
        /// of the same type.
        /// </summary>
        internal Frame PositionFrame;
        internal float topofset;
        internal float b;
        internal float h;
        private Frame frame;
        public WebPlateDock dock;

    }
}
