using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;

using ZENTEZO.Numerics;


using ZENTEZO.Structures.FemModels;

using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// Column foundation connection that adds a shear frame and a hole cut in the base concrete to
    /// the common foundation base.
    /// </summary>
    public class ConnectionCFAngle : ConnectionCFBase
    {
        public ConnectionCFAngle()
        {
        }

        public FoundationShearFrame ShearFrame { get; set; }
        public CutBaseConcreteHole Hole { get; set; }

        public override void SetPartsInner()
        {

        }
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }
        /// <summary>
        /// Set the default value of the connection
        /// </summary>
        public override void SetDefaults()
        {

        }

        /// <summary>
        /// The columns fixed on their foundation (CreateBaseFemModelInfo).
        /// </summary>
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateBaseFemModelInfo(Columns, AnchorConcreteElement, BasePlate);
        }
        public override void CreateSampleConnection()
        {
        }
    }
}
