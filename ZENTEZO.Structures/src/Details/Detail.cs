using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Structures.Details
{
    /// <summary>
    /// Every subclass reports its connection type as "Detail".
    /// </summary>
    public abstract partial class Detail : DetailBase
    {
        public override string ConnectionType => "Detail";
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            // A detail adds no contact model of its own: its FEM model info starts empty.
            return new ConnectionFemModelInfo();

        }

        protected Detail()
        {

        }
    }
}
