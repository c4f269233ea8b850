using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// A beam resting on top of a concrete column, joined through a plate on the column top, a
    /// plate under the beam and anchor bolts.
    /// </summary>
    public partial class BeamConcreteColumnTopConnection : Connection
    {
        /// <summary>
        /// NoInlining stops the JIT from folding these members into their callers, so each stays a
        /// separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamConcreteColumnTopConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateConnection(Frame column, Frame bottom)
        {
        }

        /// <summary>
        /// Here the column is a plain Frame, unlike the pipe variant, which requires a
        /// ConcreteColumn.
        /// </summary>
        public Frame Column { get; set; }

        /// <summary>
        /// The beam that rests on the column, passed second to CreateConnection.
        /// </summary>
        public Frame BottomFrame { get; set; }

        /// <summary>
        /// Plate on the column top, under the plate attached to the beam.
        /// </summary>
        public PartPlateFrameEndRectangle ColumnTopPlate { get; set; }

        public TrussBottomPlate TrussBottomPlate { get; set; }

        public AnchorFoundBasePlate Anchor { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createstiffener()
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
    }
}
