/*
 * Contract for one force connection in the finite element model: whether it holds, which node
 * linkers it makes within a tolerance, how it treats a frame's end releases and which elements it
 * ties together.
 */
#region

using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;


#endregion

namespace ZENTEZO.Structures.FemModels
{
    public abstract class ForceConnectElementInfoBase
    {
        #region

        public abstract bool Connected();
        public abstract NodeLinker[] CreateLinkers(double SameNodeTolerance);
        public abstract bool ReplaceEndRelease(Frame frame, RelaseInfo[] infos);
        public abstract StructureElement[] GetConstraintsElements();

        #endregion
    }
}
