/*
 * Design result container for a wood frame, built on the frame through the base constructor; its
 * sufficiency is fixed to true.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.DesingCodes;

namespace Designer.wood
{
    public class WoodFrameDesigner : DesignResultContainer
    {
        public WoodFrameDesigner(Frame frame):base(frame)
        {
            
        }

        public override bool IsYeterli => true;
    }
}
