/*
 * A frame part that joins a main frame to an array of other frames and takes its colour from
 * material.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Windows.Media.Converters;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Pims
{
    public class Pim : FramePartBase
    {
        public Pim(Frame mainframe, Frame[] otherframes) : base(mainframe, otherframes)
        {
        }

        protected override System.Drawing.Color GetColor()
        {
            // The colour is the material colour of the inherited frame field.
            return frame.ColorMaterial;
        }

        protected override void Setup(Frame partframe)
        {
        }
    }
}
