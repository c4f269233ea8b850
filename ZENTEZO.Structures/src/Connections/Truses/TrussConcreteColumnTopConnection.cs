/*
 * Builds a truss joint on the top of a concrete column: a brace plate on the truss's bottom chord,
 * an end plate on the column top, a bottom plate under the chord, and anchors through both plates.
 * SetPartsInner first refreshes PartsCuts through a TopToColumnCreater that is made once and
 * reused. It then lays the parts, using lay helpers from TrussConcreteColumnTwoTopConnection and
 * TrussConcreteColumnTopConnectionPipe, and adds the cut that trims the column at the end plate.
 * Only the bottom chord gets welds; SetConstraint fills the constraint groups lazily, and
 * SetDefaults with GetFeBound expose one profile field.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussConcreteColumnTopConnection : Connection
    {
        public TrussConcreteColumnTopConnection()
        {
        }

        /// <summary>
        /// Column is stored before Initialize, the other members after it, and SetGeometry runs
        /// last. Elements are registered as column, top, bottom, then the subframes; subframes must
        /// not be null, since Concat would throw.
        /// </summary>
        public void CreateConnection(ConcreteColumn column, Frame top, Frame bottom, Frame[] subframes)
        {
            Column = column;
            Initialize();
            this.BottomFrame = bottom;
            this.TopFrame = top;
            this.SubFrames = subframes;
            SetConnectionStructureElements(new Frame[] { column, top, bottom }.Concat(subframes).ToArray());
            SetGeometry();
        }
        public ConcreteColumn Column { get; set; }
        public Frame TopFrame { get; set; }
        public Frame BottomFrame { get; set; }
        public Frame[] SubFrames { get; set; }
        /// <summary>
        /// Declared as BraceGusset but cast to TrussColumnTopBracePlate when the bottom plate is
        /// linked, so once built it must hold that type.
        /// </summary>
        public BraceGusset BracePlate { get; set; }
        public PartPlateFrameEndRectangle ColumnTopPlate { get; set; }
        public TrussBottomPlate TrussBottomPlate { get; set; }
        public AnchorFoundBasePlate Anchor { get; set; }
        public PartGussetPlatePlate GussetSide1 { get; set; }
        public PartGussetPlatePlate GussetSide2 { get; set; }


        /// <summary>
        /// Parts are created only in the call that finds BracePlate null. Parts is emptied at the
        /// start of every call. They are laid as its sisters' (TrussConcreteColumnTopConnectionPipe,
        /// TrussConcreteColumnTwoTopConnection): the brace plate on the bottom chord, the column's
        /// top plate, the truss's bottom plate on it and the anchors through the two.
        /// </summary>
        public override void SetPartsInner()
        {
            Parts.Clear();

            // CreateCut runs first so PartsCuts holds this call's cuts before parts are laid.
            CreateCut();

            if (BracePlate == null)
            {
                // TrussBottomPlate is passed as it stands, which is null on a first build; the
                // brace plate receives it through EndPlate once it is made below.
                BracePlate = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame, SubFrames, TrussBottomPlate);
                // The single brace plate and the top plate are both built on ColumnSide.Side2.
                BracePlate.CreatePart(ColumnSide.Side2);
                BracePlate.ApplyCut(BottomCut, GeometryType.NotSet);

                Parts.Add(BracePlate);

                if (ColumnTopPlate == null)
                {
                    // Laid by the pipe version's helper, then trimmed by the brace plate's core
                    // side.
                    ColumnTopPlate = TrussConcreteColumnTopConnectionPipe.LayColumnTopPlate(this, Column);
                    ColumnTopPlate.CreatePart(ColumnSide.Side2);
                    ColumnTopPlate.ApplyCut(BracePlate.CoreCutSide, GeometryType.NotSet);

                    Parts.Add(ColumnTopPlate);
                }
                else
                {
                    ColumnTopPlate.ApplyCut(BracePlate.CoreCutSide, GeometryType.NotSet);
                }

                if (TrussBottomPlate == null)
                {
                    // Placed on the column and the bottom chord at reference side H2; SetDefault
                    // runs only after CreatePart and after the plate is added to Parts.
                    TrussBottomPlate = new TrussBottomPlate("TC-BottomPlate", Column, BottomFrame, Utility.ReferanceSide.H2);
                    TrussBottomPlate.CreatePart();

                    Parts.Add(TrussBottomPlate);
                    TrussBottomPlate.SetDefault();
                    ((TrussColumnTopBracePlate)BracePlate).EndPlate = TrussBottomPlate;
                }
                // Under a chord drawn at the column's top, the two plates stack on the column cut
                // down under it (as a beam's, BeamConcreteColumnTopConnection).
                CutColumnUnderBeam(ColumnTopPlate, Column, BottomFrame, TrussBottomPlate);


                // Anchors are laid through the top plate and the bottom plate as they stand after
                // the column cut; the current Anchor, null here, is handed to the helper.
                if (Anchor == null)
                {
                    Anchor = TrussConcreteColumnTopConnectionPipe.AnchorToColumn(this, Column, Anchor, ColumnTopPlate, TrussBottomPlate);
                    Anchor.CreatePart();

                    Parts.Add(Anchor);
                }



            }


            // The column cut at its top plate's underside, as its sisters'.
            Parts.Add(new ConnectionCuts.CutFrameElementPlane(Column, ColumnTopPlate, true));
            CreateWeld();

        }

        #region Welds

        private void CreateWeld()
        {

            // The truss's bottom plate and brace plate welded to its bottom chord; the column's top
            // plate is anchored to the concrete.
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame }, TrussBottomPlate, BracePlate);
        }

        #endregion

        /// <summary>
        /// Replaced by the creater's SpecialCutCreater2 cut after each CreateCut that does not
        /// return early. The value it holds when the creater is first built is the one passed into
        /// that creater.
        /// </summary>
        public CutFrame ColumnCut { get; set; }
        #region PartCut

        protected virtual void CreateCut()
        {
            PartsCuts.Clear();
            if (DoesCutExist())
            {
                return;
            }
            // Made once, with no neighbour parts (both arrays are empty) and whatever ColumnCut
            // holds at that moment.
            if (topToColumnCreater == null)
            {
                var last2Parts = new List<ISingleMemberPart>();
                topToColumnCreater = new TopToColumnCreater(Column,
                    TopFrame, last2Parts.ToArray(), ColumnCut, last2Parts.ToArray());
            }
            // Reset on every call so CreateGusset starts from an empty creater with no
            // braced-plate path.
            topToColumnCreater.Clear();
            topToColumnCreater.GussetDock.BracedPlatePath = null;


            topToColumnCreater.CreateGusset();
            // No side switch here: always tom-plate TomPlateSide1 with Side2, then bottom
            // TomPlateSide1 and TomPlateSide2.
            topToColumnCreater.CreateCut(tomPlateCuts.TomPlateSide1, tomPlateCuts.Side2, bottomCuts.TomPlateSide1, bottomCuts.TomPlateSide2, TwoPlateOfset);

            // ColumnCut must be read after CreateCut, which produces the cut.
            ColumnCut = topToColumnCreater.SpecialCutCreater2.Cut;
            PartsCuts.AddRange(topToColumnCreater.Cuts.ToArray());

        }

        public float TwoPlateOfset { get; set; }

        #endregion

        /// <summary>
        /// Groups are built lazily, each only while its field is null, and appended to grt.Groups
        /// in the order shown; SetConstraintType runs last on every call.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            if (grt == null)
            {
                grt = new TypeConnectionConstraintGroup();
            }

            if (nds == null)
            {
                brd = new BasicConstants();
                // Feedback supplies 14 values here, one per list, with no xb; without feedback the
                // fixed values below are used.
                if (feedback != null)
                {
                    nds = new BasicConstants()
                    {
                        XPgusset = { feedback.GetByType(ConstraintProperyType.TrussCTFX1).Value },

                        YPgusset = { feedback.GetByType(ConstraintProperyType.TrussCTFY1).Value },

                        ZPgusset = { feedback.GetByType(ConstraintProperyType.TrussCTFZ1).Value },

                        Z = { feedback.GetByType(ConstraintProperyType.TrussCTFZ2).Value},

                        X = { feedback.GetByType(ConstraintProperyType.TrussCTFX2).Value},

                        Y = { feedback.GetByType(ConstraintProperyType.TrussCTFY2).Value},

                        IDWEB={feedback.GetByType(ConstraintProperyType.TrussCTFIDWENT).Value},

                        HxBW ={ feedback.GetByType(ConstraintProperyType.TrussCTFHxbw).Value},

                        ColumnAngle = { feedback.GetByType(ConstraintProperyType.TrussCTFColumnAngle).Value},

                        ColumnGusset = { feedback.GetByType(ConstraintProperyType.TrussCTFColumnGusset).Value},

                        wb = { feedback.GetByType(ConstraintProperyType.TrussCTFwb).Value},

                        DufY = { feedback.GetByType(ConstraintProperyType.TrussCTFy).Value},

                        DufZ = { feedback.GetByType(ConstraintProperyType.TrussCTFz).Value},

                        DufX = { feedback.GetByType(ConstraintProperyType.TrussCTFx).Value},

                    };
                }
                else
                {
                    nds = new BasicConstants()
                    {
                        XPgusset = { 377 },

                        YPgusset = { 61 },

                        ZPgusset = { 551 },

                        Z = { 450 },

                        X = { -500 },

                        Y = { 114 },

                        IDWEB = { 24 },

                        HxBW = { 8 },

                        ColumnAngle = { 72 },

                        ColumnGusset = { 12 },

                        wb = { -262 },

                        DufY = { 4 },

                        DufZ = { 2 },

                        DufX = { 21 }
                    };
                    feedback = new ConctraintFeedBack();
                }


                grt.Groups.Add(nds.ToArray());
            }

            if (cJ1 == null)
            {
                // cJ1 has J false and MType 1, so here cJ1 and cJ2 differ only in MType.
                cJ1 = new BasicConstants();

                cJ1.D.Add(true);
                cJ1.D.Add(true);
                cJ1.I.Add(true);
                cJ1.J.Add(false);
                cJ1.W.Add(true);
                cJ1.M.Add(true);
                cJ1.MType.Add(1);
                cJ1.C.Add(true);
                cJ1.E.Add(false);

                grt.Groups.Add(cJ1.ToArray());
            }

            if (cJ2 == null)
            {
                cJ2 = new BasicConstants();

                cJ2.D.Add(true);
                cJ2.D.Add(true);
                cJ2.I.Add(true);
                cJ2.J.Add(false);
                cJ2.W.Add(true);
                cJ2.M.Add(true);
                cJ2.MType.Add(2);
                cJ2.C.Add(true);
                cJ2.E.Add(false);

                grt.Groups.Add(cJ2.ToArray());
            }

            if (tomPlateCuts.PartPlateDirection == null)
            {
                // Direction 1, with only the two tom-plate ends enabled; the core-cut end stays
                // off here.
                tomPlateCuts.PartPlateDirection = new BasicConstants();

                tomPlateCuts.PartPlateDirection.Direction.Add(1);

                tomPlateCuts.PartPlateDirection.CoreCutSidePlateEnd.Add(false);

                tomPlateCuts.PartPlateDirection.CoreCutSideBracedPlatePath.Add(false);

                tomPlateCuts.PartPlateDirection.TomPlateSide1PlateEnd.Add(true);
                tomPlateCuts.PartPlateDirection.TomPlateSide1BracedPlatePath.Add(false);

                tomPlateCuts.PartPlateDirection.TomPlateSide2PlateEnd.Add(true);
                tomPlateCuts.PartPlateDirection.TomPlateSide2BracedPlatePath.Add(false);

                tomPlateCuts.PartPlateDirection.Side1PlateEnd.Add(false);
                tomPlateCuts.PartPlateDirection.Side1BracedPlatePath.Add(false);

                tomPlateCuts.PartPlateDirection.Side2PlateEnd.Add(false);
                tomPlateCuts.PartPlateDirection.Side2BracedPlatePath.Add(false);
                
                grt.Groups.Add(tomPlateCuts.PartPlateDirection.ToArray());
            }
            if (tomPlateCuts.PartCutPlateOffSet == null)
            {
                // Every tom-plate cut offset starts at zero.
                tomPlateCuts.PartCutPlateOffSet = new BasicConstants();

                tomPlateCuts.PartCutPlateOffSet.OffSet.Add(0);

                tomPlateCuts.PartCutPlateOffSet.CoreCutSidePlateEnd.Add(0);

                tomPlateCuts.PartCutPlateOffSet.CoreCutSideBracedPlatePath.Add(0);

                tomPlateCuts.PartCutPlateOffSet.TomPlateSide1PlateEnd.Add(0);
                tomPlateCuts.PartCutPlateOffSet.TomPlateSide1BracedPlatePath.Add(0);

                tomPlateCuts.PartCutPlateOffSet.TomPlateSide2PlateEnd.Add(0);
                tomPlateCuts.PartCutPlateOffSet.TomPlateSide2BracedPlatePath.Add(0);

                tomPlateCuts.PartCutPlateOffSet.Side1PlateEnd.Add(0);
                tomPlateCuts.PartCutPlateOffSet.Side1BracedPlatePath.Add(0);

                tomPlateCuts.PartCutPlateOffSet.Side2PlateEnd.Add(0);
                tomPlateCuts.PartCutPlateOffSet.Side2BracedPlatePath.Add(0);
                
                grt.Groups.Add(tomPlateCuts.PartCutPlateOffSet.ToArray());
            }
            if (bottomCuts.PartPlateDirection == null)
            {
                // Direction 4, with only the core-cut plate end enabled.
                bottomCuts.PartPlateDirection = new BasicConstants();

                bottomCuts.PartPlateDirection.Direction.Add(4);

                bottomCuts.PartPlateDirection.CoreCutSidePlateEnd.Add(true);

                bottomCuts.PartPlateDirection.CoreCutSideBracedPlatePath.Add(false);

                bottomCuts.PartPlateDirection.TomPlateSide1PlateEnd.Add(false);
                bottomCuts.PartPlateDirection.TomPlateSide1BracedPlatePath.Add(false);

                bottomCuts.PartPlateDirection.TomPlateSide2PlateEnd.Add(false);
                bottomCuts.PartPlateDirection.TomPlateSide2BracedPlatePath.Add(false);

                bottomCuts.PartPlateDirection.Side1PlateEnd.Add(false);
                bottomCuts.PartPlateDirection.Side1BracedPlatePath.Add(false);

                bottomCuts.PartPlateDirection.Side2PlateEnd.Add(false);
                bottomCuts.PartPlateDirection.Side2BracedPlatePath.Add(false);
                
                grt.Groups.Add(bottomCuts.PartPlateDirection.ToArray());
            }
            if (bottomCuts.PartCutPlateOffSet == null)
            {
                // Every bottom-cut offset starts at zero.
                bottomCuts.PartCutPlateOffSet = new BasicConstants();

                bottomCuts.PartCutPlateOffSet.OffSet.Add(0);

                bottomCuts.PartCutPlateOffSet.CoreCutSidePlateEnd.Add(0);

                bottomCuts.PartCutPlateOffSet.CoreCutSideBracedPlatePath.Add(0);

                bottomCuts.PartCutPlateOffSet.TomPlateSide1PlateEnd.Add(0);
                bottomCuts.PartCutPlateOffSet.TomPlateSide1BracedPlatePath.Add(0);

                bottomCuts.PartCutPlateOffSet.TomPlateSide2PlateEnd.Add(0);
                bottomCuts.PartCutPlateOffSet.TomPlateSide2BracedPlatePath.Add(0);

                bottomCuts.PartCutPlateOffSet.Side1PlateEnd.Add(0);
                bottomCuts.PartCutPlateOffSet.Side1BracedPlatePath.Add(0);

                bottomCuts.PartCutPlateOffSet.Side2PlateEnd.Add(0);
                bottomCuts.PartCutPlateOffSet.Side2BracedPlatePath.Add(0);
                
                grt.Groups.Add(bottomCuts.PartCutPlateOffSet.ToArray());
            }


            SetConstraintType();

        }

        public override void CreateSampleConnection()
        {
        }

        public override string ConnectionType => "TrussConcreteColumnTopConnection";

        /// <summary>
        /// No FEM model info for this joint.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }

        /// <summary>
        /// Asks for a concrete column and then one frame.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            var column = new ConnectionCreaterParameter(typeof(ConcreteColumn))
            { HeaderInfo = "Select Cold Column.", HeaderText = "Select Cold Column" };


            var cross1 = new ConnectionCreaterParameter(typeof(Frame))
            { HeaderInfo = "Select T Profile.", HeaderText = "Select T Profile." };

            return new ConnectionCreaterParameterBase[] { column, cross1 };
        }

        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        /// <summary>
        /// Built once per instance; the single string default pairs with GetFeBound's one Section
        /// row.
        /// </summary>
        public override void SetDefaults()
        {
            if (fe != null) return;

            fe = new FeedBackDefaultCollection();

            fe.StringData.Add((int)FeedBackValueType.TrussConcreteColumnConnectionSection,
                "Please Select ");

        }

        public override DetailFeBound[] GetFeBound()
        {
            return new[]
            {
                new DetailFeBound(){FeedBackValueType=FeedBackValueType.TrussConcreteColumnConnectionSection
                    ,Header="Section",EditorType=EditorType.Profile },
            };
        }

    }
}
