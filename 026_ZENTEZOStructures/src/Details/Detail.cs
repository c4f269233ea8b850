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
            // The constraint is created on first use, so the FEM model info never receives a null
            // constraint.
            if (this.AdvanceConstraint is null)
            {
                this.AdvanceConstraint = new AdvanceConstraint();
            }
            // Front and back parts are copied into new arrays at this moment.
            return new ConnectionFemModelInfo(this.BaseFemPart, this.PartsFront.ToArray(),this.PartsBack.ToArray(), this.AdvanceConstraint);
        }

        protected Detail()
        {

        }
    }
}
