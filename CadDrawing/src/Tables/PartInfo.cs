using ZENTEZO.Structures.Namings;
namespace CadDrawing.Tables
{
    public class PartInfo
    {
        public IDrawingPart Part;
        public int Count;
        public int Priority;
        public PartInfo(IDrawingPart part)
        {
            this.Part = part;
            SetPriority();
        }
        /// <summary>
        /// Member 1, profile part 2, plate 3, other connection part 4, other 5, bolts 6.Tests run in this order, so
        /// a part matching several types gets the first match.
        /// </summary>
        private void SetPriority()
        {
            if (Part is ZENTEZO.Structures.Connections.Connectors.Connector)
                Priority = 6;
            else if (Part is ZENTEZO.Structures.StructureElements.Frames.Frame)
                Priority = 1;
            else if (Part is ZENTEZO.Structures.Connections.ConnectionParts.IContainFrameElement)
                Priority = 2;
            else if (Part is ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)
                Priority = 3;
            else if (Part is ZENTEZO.Structures.Connections.ConnectionElement)
                Priority = 4;
            else
                Priority = 5;

        }
    }
}
