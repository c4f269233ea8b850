/*
 * Builds a truss end bearing on a steel column's top. CreateConnection records the column, the
 * truss's top and bottom chords and its sub frames, then hands them all to the base Connection as
 * one frame array. SetPartsInner lays the column's top plate and the truss's bottom plate, cuts
 * the column, bolts the two plates and welds the chord, in that order, because each step uses
 * parts made by the steps before it. Only the first column, Column[0], places any part.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.Xml.Serialization;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTopConnectionPipe : Connection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussColumnTopConnectionPipe()
        {
        }

        #region Serialization

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateConnection(SteelColumn[] column, Frame top, Frame bottom, Frame[] subframes)
        {
            // The properties are stored before the base call because SetPartsInner reads Column
            // and BottomFrame, not the combined array passed on.
            Column = column;
            TopFrame = top;
            BottomFrame = bottom;
            SubFrames = subframes;
            // The order is columns, then top, then bottom, then sub frames. The sample's one
            // column and one diagonal give a four-frame array.
            CreateConnection(column.Concat(new[] { top, bottom }).Concat(subframes).ToArray());
        }

        #endregion

        /// <summary>
        /// Only Column[0] is read here, so an empty array fails on that index in SetPartsInner and
        /// CreateCut.
        /// </summary>
        public SteelColumn[] Column { get; set;}

        public Frame TopFrame { get; set; }

        public Frame BottomFrame { get; set; }

        public Frame[] SubFrames { get; set; }

        public BraceGusset BracePlate { get; set; }

        public PartPlateFrameEndRectangle ColumnTopPlate { get; set;}

        public PartGussetRectangle GussetFront { get; set;}

        public PartGussetRectangle GussetBack { get; set;}

        public TrussBottomPlate TrussBottomPlate { get; set;}

        public PartGussetPlatePlate GussetSide1 { get; set;}
        public PartGussetPlatePlate GussetSide2 { get; set;}

        public PartGussetRectangle GussetSideBottom1 { get; set;}
        public PartGussetRectangle GussetSideBottom2 { get; set;}

        public BoltPlatePlate BoltBottomPlate { get; set;}

        /// <summary>
        /// As on the column top joint (TrussColumnTopConnection): the column's top closed by a
        /// plate of the end plate defaults, the truss's bottom plate laid on it under the bottom
        /// chord, the two bolted together, the chord welded to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // Each plate is added to Parts as soon as it is made, and SetDefault is called only
            // afterwards. Both plates take the column's H2 side as reference.
            ColumnTopPlate = new PartPlateFrameEndRectangle("TC-TopPlate", Column[0], Utility.ReferanceSide.H2); Parts.Add(ColumnTopPlate);
            ColumnTopPlate.SetDefault();
            TrussBottomPlate = new TrussBottomPlate("TC-BottomPlate", Column[0], BottomFrame, Utility.ReferanceSide.H2); Parts.Add(TrussBottomPlate);
            TrussBottomPlate.SetDefault();
            // Under a chord drawn at the column's top, the two plates stack on the column cut down
            // under it, as on TrussColumnTopConnection.
            CutColumnUnderBeam(ColumnTopPlate, Column[0], BottomFrame, TrussBottomPlate);
            // This runs after CutColumnUnderBeam, which is given both plates, so the plane cut
            // follows the top plate as that step leaves it.
            CreateCut();
            // The bolt group needs both plates, so it can only come after they are created.
            BoltBottomPlate = new BoltPlatePlate(ColumnTopPlate, TrussBottomPlate); Parts.Add(BoltBottomPlate);
            // The weld comes last and needs TrussBottomPlate and BottomFrame already set.
            CreateWeld();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateWeld()
        {
            // The bottom chord welded to the truss's bottom plate, as TrussColumnTopConnection's.
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame }, TrussBottomPlate);
        }

        public CutFrame[] ColumnCut { get; set;}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            // The column cut at its top plate's underside, as TrussColumnTopConnection's.
            Parts.Add(new ConnectionCuts.CutFrameElementPlane(Column[0], ColumnTopPlate, true));
        }

        public float TwoPlateOfset { get; set; }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }



        /// <summary>
        /// Sample: the truss end bearing on a column's top (see TrussSample).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            // These are the same arguments as the second side of
            // TrussConcreteColumnTwoTopConnection's sample, which uses -1 for the truss coming
            // from the other side. The diagonal is the only sub frame.
            var sample = new TrussSample(0, 1);
            CreateConnection(new[] { sample.Column }, sample.Top, sample.Bottom, new[] { sample.Diagonal });
        }

        public override string ConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // Returns true without reading parameters, so any array, null included, is accepted.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Details.DetailFeBound[] GetFeBound()
        {
            return null;
        }
    }
}
