using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using System.Linq;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// A pipe truss on top of a concrete column: the top chord, bottom chord and extra members meet
    /// over the column on plates, with gussets on both sides, a brace plate, anchor bolts, welds
    /// and a cut in the column.
    /// </summary>
    public class TrussConcreteColumnTopConnectionPipe : ZENTEZO.Structures.Connections.Connection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussConcreteColumnTopConnectionPipe()
        {
        }

        /// <summary>
        /// The column must be a ConcreteColumn. The top, bottom and extra members come as Frames.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateConnection(ConcreteColumn column, Frame top, Frame bottom, Frame[] subframes)
        {
            // As the pipe column top (TrussColumnTopConnectionPipe): the members are kept, then
            // the connection is made between the column and them.
            Column = column;
            TopFrame = top;
            BottomFrame = bottom;
            SubFrames = subframes;
            CreateConnection(new Frame[] { column, top, bottom }.Concat(subframes).ToArray());
        }

        public ZENTEZO.Structures.StructureElements.Frames.ConcreteColumn Column { get; set; }

        public Frame TopFrame { get; set; }

        public Frame BottomFrame { get; set; }

        /// <summary>
        /// The extra members that meet at the joint besides the two chords.
        /// </summary>
        public Frame[] SubFrames { get; set; }

        /// <summary>
        /// Plate that carries the members in SubFrames.
        /// </summary>
        public BraceGusset BracePlate { get; set; }

        public PartPlateFrameEndRectangle ColumnTopPlate { get; set; }

        public TrussBottomPlate TrussBottomPlate { get; set; }

        public AnchorFoundBasePlate Anchor { get; set; }

        /// <summary>
        /// Gusset on one side of the joint. GussetSide2 is its partner on the opposite side.
        /// </summary>
        public PartGussetPlatePlate GussetSide1 { get; set; }

        public PartGussetPlatePlate GussetSide2 { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // The column top as on a concrete column (LayColumnTopPlate, AnchorToColumn); the pipe
            // members slotted over the brace plate on the bottom chord (LayBracePlate, tied to the
            // bottom plate), as a pipe brace on its gusset (BraceConnectionTwoSidePipe): the plate
            // as thick as their wall, each pipe's
            // plate on it its depth long, bolted through the two, the pipe cut where it ends.
            ColumnTopPlate = LayColumnTopPlate(this, Column);
            TrussBottomPlate = new TrussBottomPlate("TC-BottomPlate", Column, BottomFrame, Utility.ReferanceSide.H2);
            Parts.Add(TrussBottomPlate);
            TrussBottomPlate.SetDefault();
            CutColumnUnderBeam(ColumnTopPlate, Column, BottomFrame, TrussBottomPlate);
            Anchor = AnchorToColumn(this, Column, Anchor, ColumnTopPlate, TrussBottomPlate);
            BracePlate = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame, SubFrames, TrussBottomPlate);
            BracePlate.Create();
            foreach (var pipe in SubFrames)
            {
                var plate = new PipeBracePlate(pipe, BracePlate) { HOut = BracePlate.FrameLenght, Thickness = BracePlate.Thickness };
                Parts.Add(plate);
                Parts.Add(new BoltPlatePlate(plate, BracePlate));
                Parts.Add(ConnectionBraceBase.PipeEndCut(BottomFrame, plate));
            }
            CreateCut();
            CreateWeld();
        }

        /// <summary>
        /// A concrete column's top closed as a steel one's (TrussColumnTopConnectionPipe): by a
        /// plate of the end plate defaults on its end, the truss's bottom plates laid on it.
        /// </summary>
        internal static PartPlateFrameEndRectangle LayColumnTopPlate(Connection connection, Frame column)
        {
            var top = new PartPlateFrameEndRectangle("TC-TopPlate", column, Utility.ReferanceSide.H2);
            connection.AddConnectionElementsInner(top);
            top.SetDefault();
            return top;
        }

        /// <summary>
        /// The anchors holding a truss's plates to the concrete column, as the beam's on a
        /// concrete column top (BeamConcreteColumnTopConnection2): M20, 2 by 2 until set, laid on
        /// the plate round the truss's chord (that of its bottom plate), through the other plate.
        /// Their foundation slot holds the column only where it is a foundation.
        /// </summary>
        internal static AnchorFoundBasePlate AnchorToColumn(Connection connection, Frame column, AnchorFoundBasePlate anchor, ConnectionParts.BaseParts.PartPlate plate, ConnectionParts.BaseParts.PartPlate through)
        {
            anchor = anchor as AnchorFoundBasePlateBox ?? new AnchorFoundBasePlateBox(20, 2, 2);
            (anchor.foundation, anchor.AncHorParts, anchor.Plates[0]) = (column is StructureElements.Foundation.IFoundation ? column : null, new IContainModel[] { through }, plate);
            connection.AddConnectionElementsInner(anchor);
            return anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateWeld()
        {
            // As TrussConcreteColumnTopConnection: the bottom plate and the brace plate on the
            // bottom chord.
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new IContainModel[] { BottomFrame }, TrussBottomPlate, BracePlate);
        }

        public CutFrame ColumnCut { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            // The column cut at its top plate, as the beam on a concrete column top's (cut down
            // under a chord drawn at its top).
            ColumnCut = new CutFrame(Column, ColumnTopPlate, -ColumnTopPlate.Thickness + ColumnTopPlate.EndCutBack, true);
            Parts.Add(new CutFrameElementPlane(Column, ColumnTopPlate, true));
        }

        public float TwoPlateOfset { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
        }

        public override string ConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] get => "TrussConcreteColumnTopConnectionPipe"; }

        /// <summary>
        /// Finite-element model data used to check this connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return default(ZENTEZO.Structures.FemModels.ConnectionFemModelInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return default(ConnectionCreaterParameterBase[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
        }

        /// <summary>
        /// Only this pipe variant overrides GetFeBound. The beam variant keeps the base behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailFeBound[] GetFeBound()
        {
            return default(DetailFeBound[]);
        }
    }
}
