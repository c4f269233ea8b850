/*
 * Builds a brace connection in which a pipe brace ends on a gusset that stands on an anchored base
 * plate over the main frame. SetPartsInner runs the steps in order: it finds or makes the gusset,
 * lays the edge plate and anchor box under the gusset's foot, fits plates to the pipe, bolts them
 * through the gusset and cuts the pipe ends. The fields carry each part from one step to the next,
 * and the read-only properties expose them. LayEdgePlate reads the gusset's finished points and
 * axes, so the gusset must be created before it runs.
 */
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
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Connections.Brace
{
    public class BraceConnectionEndPipeAnchor : ConnectionBraceBase
    {
        /// <summary>
        /// Parts filled in by SetPartsInner; edgePlate and anchor are reused when already set, so
        /// later runs keep their settings.
        /// </summary>
        BraceGusset bracePlate;
        BoltPlatePlate[] boltsSubFrame;
        PipeBracePlate[] pipePlates;
        PartPlatePlateEdgeRectanglePlate edgePlate;
        AnchorFoundBasePlate anchor;
        CutMultiFrames multicut;
        float frameplatecutofset;

        public BraceConnectionEndPipeAnchor()
        {
        }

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
                return edgePlate;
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
            // Create must run before LayEdgePlate, which reads the gusset's PlatePoints, Position
            // and axes to place the foot plate.
            bracePlate.Create();
            LayEdgePlate();
            // The pipe plates come before the bolts, which are placed through the gusset and these
            // plates, and before the cut, which trims the pipe ends at them.
            pipePlates = LayPipePlates(bracePlate, false);
            boltsSubFrame = BoltPipePlates(bracePlate, pipePlates);
            CreateCut();
        }

        /// <summary>
        /// The gusset's foot stands on the edge plate, set flush in the main frame's face (the
        /// concrete the brace is anchored to), held down by the anchors (M20, 2 by 2 until set)
        /// as a column base (ConnectionCF1) round the foot: the anchors an edge distance outside
        /// the foot's ends and the gusset's faces, the plate's edges one more beyond them, 20
        /// thick.
        /// </summary>
        void LayEdgePlate()
        {
            // Keeps an anchor box that is already set, with its rows, columns and edge distance;
            // any other anchor is replaced by a new box.
            var box = anchor as Foundations.AnchorFoundBasePlateBox ?? new Foundations.AnchorFoundBasePlateBox(20, 2, 2);
            anchor = box;
            var e = box.EdgeDistance;
            // The foot is taken as the gusset points on its local Y = 0 line. If there are none,
            // DefaultIfEmpty yields a single 0, so the foot length is 0 and span1 becomes 2e.
            var foot = bracePlate.PlatePoints.Where(p => System.Math.Abs(p.Y) < 1e-6).Select(p => p.X).DefaultIfEmpty().ToArray();
            // span1 and span2 are the distances between the outer anchor lines along the foot and
            // across the gusset. For example, with a foot from X 0 to 300, a thickness of 10 and e
            // = 40, span1 = 380, span2 = 90, and the plate is 460 by 170.
            float span1 = (float)(foot.Max() - foot.Min()) + 2 * e, span2 = bracePlate.Thickness + 2 * e;
            edgePlate = edgePlate ?? new PartPlatePlateEdgeRectanglePlate { Thickness = 20, Name = "edgeplate" };
            (edgePlate.B, edgePlate.H) = (span1 + 2 * e, span2 + 2 * e);
            (edgePlate.MainDirection, edgePlate.TopDirection, edgePlate.Normal) = (bracePlate.MainDirection, bracePlate.Normal, -bracePlate.TopDirection);
            // Starts at the gusset origin, undoes its out-of-plane offset, moves to the foot's
            // midpoint, then drops half the plate thickness, so the plate's top face lies on the
            // foot line.
            edgePlate.Position = bracePlate.Position - bracePlate.Normal * bracePlate.OutOfPlaneOfset + bracePlate.MainDirection * ((foot.Max() + foot.Min()) / 2) - bracePlate.TopDirection * (edgePlate.Thickness / 2);
            edgePlate.SetPlatePoints(new Vector2d(-edgePlate.B / 2, -edgePlate.H / 2), new Vector2d(edgePlate.B / 2, -edgePlate.H / 2), new Vector2d(edgePlate.B / 2, edgePlate.H / 2), new Vector2d(-edgePlate.B / 2, edgePlate.H / 2));
            Parts.Add(edgePlate);
            // The box's first plate slot points at the edge plate, so the anchors take their plate
            // from it.
            box.Plates[0] = edgePlate;
            // The foundation is set only when the first main frame is a foundation; otherwise any
            // earlier value stays.
            if (mainFrame[0] is IFoundation)
                box.foundation = mainFrame[0];
            // Anchors are spaced evenly over the span. For example, 3 rows over span1 = 380 give
            // two gaps of 190. A single row gets no gaps and sits on the centre line.
            box.Distances1 = box.Rows > 1 ? Enumerable.Repeat(span1 / (box.Rows - 1), box.Rows - 1).ToArray() : new float[0];
            box.Distances2 = box.Columns > 1 ? Enumerable.Repeat(span2 / (box.Columns - 1), box.Columns - 1).ToArray() : new float[0];
            box.Plane1 = new PlaneD(edgePlate.Position, edgePlate.MainDirection);
            box.Plane2 = new PlaneD(edgePlate.Position, edgePlate.TopDirection);
            // Moves the first anchor back by half of each span, so the group is centred on the
            // plate. A direction with a single line of anchors is not shifted.
            box.Position = edgePlate.Position - edgePlate.MainDirection * (box.Rows > 1 ? span1 / 2 : 0) - edgePlate.TopDirection * (box.Columns > 1 ? span2 / 2 : 0);
            Parts.Add(box);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            // Cuts the pipe ends at the plates laid in SetPartsInner, so it must run after
            // LayPipePlates. Being virtual, a subclass can replace the cut.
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

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        #region Vasitalar

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Nullable<Vector3d> GetGussetDirection(BraceGusset gusset, Frame frame, bool atStart)
        {
            return null;
        }

        #endregion

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            // The base defaults are applied first, then the gusset defaults, which fill in values
            // such as the gusset thickness checked in SetPartsInner.
            SetDefaultsBase();
            SetInitBraceGussetDefaults();
        }
    }
}
