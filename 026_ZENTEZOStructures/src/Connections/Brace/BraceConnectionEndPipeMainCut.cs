using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Connections.Brace
{
    /// <summary>
    /// Joins a pipe brace end to a main brace through a gusset plate, bolt sets and pipe end
    /// plates. Its type text names the main-cut variant.
    /// </summary>
    public class BraceConnectionEndPipeMainCut : ConnectionBraceBase
    {
        public BraceConnectionEndPipeMainCut()
        {
        }

        public override void CreateSampleConnection()
        {
        }

        public BraceGusset BracePlate { get; set; }

        public BoltPlatePlate[] BoltsSubFrame { get; set; }

        public PipeBracePlate[] PipePlates { get; set; }

        public override void SetPartsInner()
        {
        }

        protected virtual void CreateCut()
        {
        }

        /// <summary>
        /// This text differs from the one returned by BraceConnectionEndPipe2, so each of the two
        /// classes reports its own connection type.
        /// </summary>
        public override string ConnectionType => "BRACE PIPE END TO BRACE MAIN CUT";

        private float getpipeplatesedgemax()
        {
            return 0;
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        internal static Vector3d? findplateintersectlocation(BraceGusset gussetplate,
            ZENTEZO.Structures.StructureElements.Frames.Frame frame,
            bool isstartnearest)
        {
            return null;
        }

        public override void SetDefaults()
        {
        }
    }
}
