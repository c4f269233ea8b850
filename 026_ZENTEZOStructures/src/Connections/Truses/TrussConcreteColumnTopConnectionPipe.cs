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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateWeld()
        {
        }

        public CutFrame ColumnCut { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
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

        public override string ConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] get; }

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
