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
        /// Member 1, beam 2, plate 3, rectangle 4, other 5, bolt set 6. Tests run in this order, so
        /// a part matching several types gets the first match.
        /// </summary>
        private void SetPriority()
        {
            if (Part is BoltSetPart)
                Priority = 6;
            else if (Part is MemberPart)
                Priority = 1;
            else if (Part is BeamPart)
                Priority = 2;
            else if (Part is PlatePart)
                Priority = 3;
            else if (Part is RectanglePart)
                Priority = 4;
            else
                Priority = 5;

        }
    }
}
