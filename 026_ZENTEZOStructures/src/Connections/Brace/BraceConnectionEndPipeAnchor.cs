using System.Linq;
using FeMesher;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Brace
{
    /// <summary>
    /// End connection that anchors a round tube brace to its foundation through a gusset, bolted
    /// plates, tube plates, an edge plate, an anchored base plate and frame cuts.
    /// </summary>
    public class BraceConnectionEndPipeAnchor : ConnectionBraceBase
    {
        /// <summary>
        /// Gusset plate that the brace attaches to.
        /// </summary>
        BraceGusset bracePlate;
        /// <summary>
        /// Bolted plate pairs joining the gusset to the frame, one entry per joint.
        /// </summary>
        BoltPlatePlate[] boltsSubFrame;
        /// <summary>
        /// Plates welded to the tube brace, one entry per plate.
        /// </summary>
        PipeBracePlate[] pipePlates;
        PartPlatePlateEdgeRectanglePlate edgePlate;
        /// <summary>
        /// Base plate that carries the anchorage into the foundation.
        /// </summary>
        AnchorFoundBasePlate anchor;
        /// <summary>
        /// Cut applied across several frames at once.
        /// </summary>
        CutMultiFrames multicut;
        /// <summary>
        /// Offset used when cutting the frame plates, in the same length units as the connection
        /// geometry.
        /// </summary>
        float frameplatecutofset;

        public BraceConnectionEndPipeAnchor()
        {
        }

        /// <summary>
        /// NoInlining keeps this method out of JIT inlining, so it stays a separate frame in stack
        /// traces and profiles.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public override void CreateSampleConnection()
        {
        }

        /// <summary>
        /// Exposes the gusset so other code can read or replace it.
        /// </summary>
        public BraceGusset BracePlate
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return bracePlate;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public BoltPlatePlate[] BoltsSubFrame
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return boltsSubFrame;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public PipeBracePlate[] PipePlates
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return pipePlates;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public PartPlatePlateEdgeRectanglePlate EdgePlate
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // As the brace end on a pipe (BraceConnectionEndPipe2): the gusset the brace shares
            // with the main frames, else the one made for the first brace; the brace's plate on
            // its face, bolted through both; the brace ends there.
            if (sb1GussetThickness <= 0)
                SetDefaults();
            bracePlate = Findplates(SubFrame[0], mainFrame).OfType<BraceGusset>().FirstOrDefault() ?? InitBraceGusset();
            bracePlate.Create();
            pipePlates = LayPipePlates(bracePlate, false);
            boltsSubFrame = BoltPipePlates(bracePlate, pipePlates);
            CreateCut();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            CutPipeEnds(pipePlates);
        }

        public override string ConnectionType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float GetFramePlateCutOffset()
        {
            return 0;
        }

        /// <summary>
        /// This connection's part of the frame's end-constraint exchange, driven by the feedback it
        /// receives.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        #region Vasitalar

        /// <summary>
        /// The result is nullable, so callers must handle the case where no direction is returned.
        /// atStart picks which end of the frame is used.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Nullable<Vector3d> GetGussetDirection(BraceGusset gusset, Frame frame, bool atStart)
        {
            return null;
        }

        #endregion

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            SetDefaultsBase();
            SetInitBraceGussetDefaults();
        }
    }
}
