/*
 * Sets up design of a concrete frame: the frame goes into a DonatilarDataProvider, which feeds the
 * DonatilarGroup handed to the base container, and IsYeterli returns true.
 */
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.DesingCodes;

namespace Designer.Concrete
{
    public class ConcreteFrameDesigner : DesignResultContainer
    {
        public ConcreteFrameDesigner(Frame frame)
           : base(new DonatilarGroup(new DonatilarDataProvider(frame)))
        {
        }

        public override bool IsYeterli => true;
    }
}
