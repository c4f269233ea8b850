/*
 * A surface connector built from a FeSurfaceElement, frames and a connection plate. Through
 * SurfaceConenctorBase.Update it runs the inherited IsUygun and Prepare before its own Connect.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    public class SurfaceDikFrameConnectionLinker:SurfaceConenctorBase
    {
        public FeSurfaceElement FeElement;

        public SurfaceDikFrameConnectionLinker(FeSurfaceElement element,Frame[] frame,PartPlate connectionplate)
        {
            
        }

        public override void Connect()
        {
        }
    }
}
