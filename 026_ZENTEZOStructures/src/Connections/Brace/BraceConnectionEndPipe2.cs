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
    /// Holds the same parts as BraceConnectionEndPipeMainCut, plus a second pipe plate array,
    /// PipePlates2.
    /// </summary>
    public class BraceConnectionEndPipe2 : ConnectionBraceBase
    {
        public BraceConnectionEndPipe2()
        {
        }

        public override void CreateSampleConnection()
        {
        }

        public BraceGusset BracePlate { get; set; }

        public BoltPlatePlate[] BoltsSubFrame { get; set; }

        public PipeBracePlate[] PipePlates { get; set; }

        /// <summary>
        /// This array is kept apart from PipePlates and is the only member the main-cut variant
        /// lacks.
        /// </summary>
        public PipeBracePlate[] PipePlates2 { get; set; }

        public override void SetPartsInner()
        {
        }

        protected virtual void CreateCut()
        {
        }

        /// <summary>
        /// This text differs from the one returned by BraceConnectionEndPipeMainCut, so each of the
        /// two classes reports its own connection type.
        /// </summary>
        public override string ConnectionType => "BRACE PIPE DOUBLE END TO BRACE MAIN";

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
