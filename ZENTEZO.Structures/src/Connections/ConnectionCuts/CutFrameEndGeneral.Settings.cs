using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class CutFrameEndGeneral
    {
        /// <summary>
        /// The cut across the member's (drawn) end, square to its axis, named as the first of
        /// the settings (the detail's frame-end cuts) names its cut.
        /// </summary>
        public static CutFrameEndGeneral SetCutfromfeSettings(Frame frame, ConnectionElement[] settings)
        {
            var cut = new CutFrameEndGeneral(frame, new PlaneD(frame.DrawEnd, frame.DirectionX), false);
            var setting = settings?.OfType<CutFrameEndGeneral>().FirstOrDefault();
            if (setting != null)
                cut.Name = setting.Name;
            return cut;
        }
    }
}
