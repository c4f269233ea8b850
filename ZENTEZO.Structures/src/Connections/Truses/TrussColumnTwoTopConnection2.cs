/*
 * Builds the steel parts of a joint where one column top carries two trusses. For each side it
 * lays a brace plate on that truss's bottom chord, a bottom plate under the chord and a
 * BoltPlatePlate made from the shared top plate and that side's first frame. SetPartsInner drives
 * the build: CreateCut first refreshes PartsCuts through a TopToColumnCreater kept across calls,
 * then side 1 and side 2 are laid in that order, and CreateWeld runs last. The order matters
 * because side 1 makes the end plate on the column top, and side 2 reuses it for its bolt and
 * cuts. Columnistart decides which column element, and which of each pair of cuts, side 1 gets.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTwoTopConnection2 : TrussColumnTwoTopConnectionBase
    {
	    public TrussColumnTwoTopConnection2()
	    {
	    }

	    /// <summary>
	    /// Each side's brace plate, laid by TrussConcreteColumnTwoTopConnection.LayBracePlate; its
	    /// CoreCutSide trims the shared top plate and cuts that side's bolt. A value already set
	    /// before SetPartsInner is kept and only re-cut.
	    /// </summary>
	    public TrussColumnTopBracePlate BracePlate1 { get; set; }
	    public TrussColumnTopBracePlate BracePlate2 { get; set; }
	    public PartPlatePlateEdgeRectanglePlate EdgePlate1 { get; set; }
	    public PartPlatePlateEdgeRectanglePlate EdgePlate2 { get; set; }

	    /// <summary>
	    /// True gives side 1 ColumnCut1 and BottomCut1, and has CreateCut and CreateWeld use
	    /// Column[0]; false gives side 1 ColumnCut2 and BottomCut2, and uses Column[1] there. Side
	    /// 2 always takes the other pair.
	    /// </summary>
	    public bool Columnistart { get; set; } = true;
	    /// <summary>
	    /// One end plate shared by both sides: made while laying side 1, then cut by side 1's and
	    /// side 2's brace core sides in turn.
	    /// </summary>
	    public PartPlateFrameEndRectangle ColumnTopPlate { get; set; }
	    /// <summary>
	    /// One bolt set per side, each built from ColumnTopPlate and that side's first frame.
	    /// </summary>
	    public BoltPlatePlate TopPlateBolt1 { get; set; }
	    public BoltPlatePlate TopPlateBolt2 { get; set; }
	    /// <summary>
	    /// Bottom plate under each side's chord, laid on ColumnTopPlate and handed to that side's
	    /// brace plate as its EndPlate.
	    /// </summary>
	    public TrussBottomPlate TrussBottomPlate1 { get; set; }
	    public TrussBottomPlate TrussBottomPlate2 { get; set; }

	    public override void SetPartsInner()
	    {
		    // Parts is rebuilt on every call, but the part objects outlive it in the properties.
		    // So each branch below either creates an object and adds it, or re-applies its cuts.
		    Parts.Clear();

		    // CreateCut runs first so PartsCuts holds this call's cuts before any part is laid or
		    // cut.
		    CreateCut();

		    // Side 1: brace plate first, because the top plate cut and the bolt cut both read its
		    // CoreCutSide; then top plate, bottom plate and bolt.
		    if (BracePlate1 == null)
		    {
			    // TrussBottomPlate1 is passed as it stands, which on a first build is still null
			    // because the bottom plate is laid only further down; the link is made afterwards
			    // through EndPlate.
			    BracePlate1 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame1, SubFrames1, TrussBottomPlate1);
			    BracePlate1.CreatePart(ColumnSide.Side1);
			    // Example: with Columnistart true this plate takes ColumnCut1 and BottomCut1; with
			    // false it takes ColumnCut2 and BottomCut2.
			    BracePlate1.ApplyCut(Columnistart ? ColumnCut1 : ColumnCut2 , GeometryType.NotSet);
			    BracePlate1.ApplyCut(Columnistart ? BottomCut1 : BottomCut2, GeometryType.NotSet);

                Parts.Add(BracePlate1);

                // The top plate must exist before the bottom plate and the bolt, which both take
                // it as input.
                if (ColumnTopPlate == null)
                {
                    // Of the end plate defaults on the column's top, as TrussColumnTwoTopConnection's.
                    ColumnTopPlate = new PartPlateFrameEndRectangle("ColumnTopPlate", Column[0], Utility.ReferanceSide.H2);
                    ColumnTopPlate.SetDefault();
                    ColumnTopPlate.CreatePart(ColumnSide.Side1);
                    // Trimmed by side 1's brace core; side 2 later adds its own core cut to this
                    // same plate.
                    ColumnTopPlate.ApplyCut(BracePlate1.CoreCutSide, GeometryType.NotSet);

                    Parts.Add(ColumnTopPlate);
                }
                else
                {
                    ColumnTopPlate.ApplyCut(BracePlate1.CoreCutSide, GeometryType.NotSet);
                }

                if (TrussBottomPlate1 == null)
                {
                    // On its half of the top plate under its chord, AraMesafe from the other's.
                    TrussBottomPlate1 = LayBottomPlate(ColumnTopPlate, BottomFrame1, AraMesafe);
                    // Gives the brace plate the bottom plate it could not receive from
                    // LayBracePlate.
                    BracePlate1.EndPlate = TrussBottomPlate1;
                    TrussBottomPlate1.CreatePart();
                    TrussBottomPlate1.ApplyCut(Columnistart? ColumnCut1 : ColumnCut2 , GeometryType.NotSet);

                    Parts.Add(TrussBottomPlate1);
                }
                else
                {
                    TrussBottomPlate1.ApplyCut(Columnistart ? ColumnCut1 : ColumnCut2, GeometryType.NotSet);
                }

                if (TopPlateBolt1 == null)
			    {
				    TopPlateBolt1 = new BoltPlatePlate();
				    // Side1Frames must hold at least one frame.
				    TopPlateBolt1.CreatePart(ColumnSide.Side1, ColumnTopPlate, Side1Frames[0]);
				    // Bolt-normal cut from the same brace core side that trimmed the top plate.
				    TopPlateBolt1.ApplyCutConnectionIndependetFromLengthDirection(BracePlate1.CoreCutSide, GeometryType.BoltNormal);
                    TopPlateBolt1.DiplayCutLevel = 4;
				    Parts.Add(TopPlateBolt1);
			    }
			    else
			    {
                    TopPlateBolt1.ApplyCutConnectionIndependetFromLengthDirection(BracePlate1.CoreCutSide, GeometryType.BoltNormal);
			    }
            }
		    else
		    {
			    // Side 1's brace plate already exists, so it is only re-cut. Missing parts are
			    // created with parameterless constructors instead of the lay helpers, and only
			    // objects created in this branch join Parts.
			    BracePlate1.ApplyCut(Columnistart ? ColumnCut1 : ColumnCut2, GeometryType.NotSet);
			    BracePlate1.ApplyCut(Columnistart ? BottomCut1 : BottomCut2, GeometryType.NotSet);
                if (ColumnTopPlate == null)
                {
                    ColumnTopPlate = new PartPlateFrameEndRectangle();
                    ColumnTopPlate.CreatePart(ColumnSide.Side1);

                    Parts.Add(ColumnTopPlate);
                }
                else
                {
                    ColumnTopPlate.ApplyCut(BracePlate1.CoreCutSide, GeometryType.NotSet);
                }

                if (TrussBottomPlate1 == null)
                {
                    TrussBottomPlate1 = new TrussBottomPlate();
                    TrussBottomPlate1.CreatePart();
                    TrussBottomPlate1.ApplyCut(Columnistart? ColumnCut1:ColumnCut2, GeometryType.NotSet);

                    Parts.Add(TrussBottomPlate1);
                }
                else
                {
                    TrussBottomPlate1.ApplyCut(Columnistart ? ColumnCut1 : ColumnCut2, GeometryType.NotSet);

                }

                if (TopPlateBolt1 == null)
			    {
				    TopPlateBolt1 = new BoltPlatePlate();
				    TopPlateBolt1.CreatePart(ColumnSide.Side1, ColumnTopPlate, Side1Frames[0]);
                    TopPlateBolt1.DiplayCutLevel = 4;

                    Parts.Add(TopPlateBolt1);
			    }
		    }

		    // Side 2 mirrors side 1, with ColumnSide.Side2, the swapped cut pairs, Side2Frames and
		    // BracePlate2's core cut.
		    if (BracePlate2 == null)
		    {
			    // Same late link as side 1: TrussBottomPlate2 is null on a first build and is
			    // attached through EndPlate below.
			    BracePlate2 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame2, SubFrames2, TrussBottomPlate2);
			    BracePlate2.CreatePart(ColumnSide.Side2);
			    // Example: with Columnistart true this plate takes ColumnCut2 and BottomCut2; with
			    // false it takes ColumnCut1 and BottomCut1, always the pair side 1 did not take.
			    BracePlate2.ApplyCut(Columnistart ? ColumnCut2: ColumnCut1 , GeometryType.NotSet);
			    BracePlate2.ApplyCut(Columnistart ? BottomCut2: BottomCut1, GeometryType.NotSet);

                Parts.Add(BracePlate2);

                if (ColumnTopPlate == null)
                {
                    ColumnTopPlate = new PartPlateFrameEndRectangle();
                    ColumnTopPlate.CreatePart(ColumnSide.Side2);

                    Parts.Add(ColumnTopPlate);
                }
                else
                {
                    // Side 1 has set ColumnTopPlate by this point, so the shared plate takes this
                    // second core cut on top of side 1's.
                    ColumnTopPlate.ApplyCut(BracePlate2.CoreCutSide, GeometryType.NotSet);
                }

                if (TrussBottomPlate2 == null)
                {
                    // Laid on the same shared top plate as TrussBottomPlate1, with the same
                    // AraMesafe.
                    TrussBottomPlate2 = LayBottomPlate(ColumnTopPlate, BottomFrame2, AraMesafe);
                    BracePlate2.EndPlate = TrussBottomPlate2;
                    TrussBottomPlate2.CreatePart();
                    TrussBottomPlate2.ApplyCut(Columnistart? ColumnCut2 : ColumnCut1 , GeometryType.NotSet);
                    Parts.Add(TrussBottomPlate2);
                }
                else
                {
                    TrussBottomPlate2.ApplyCut(Columnistart ? ColumnCut2 : ColumnCut1, GeometryType.NotSet);

                }

                if (TopPlateBolt2 == null)
			    {
				    TopPlateBolt2 = new BoltPlatePlate();
				    // Side2Frames must hold at least one frame.
				    TopPlateBolt2.CreatePart(ColumnSide.Side2, ColumnTopPlate, Side2Frames[0]);
                    TopPlateBolt2.DiplayCutLevel = 4;
                    // Unlike side 1's bolt, side 2's bolt sets its cut local axes before the core
                    // cut, on creation and on reuse alike; here it joins Parts before it is cut.
                    TopPlateBolt2.SetCutLocalAxes();
				    Parts.Add(TopPlateBolt2);
                    TopPlateBolt2.ApplyCutConnectionIndependetFromLengthDirection(BracePlate2.CoreCutSide, GeometryType.BoltNormal);
                }
                else
                {
                    TopPlateBolt2.SetCutLocalAxes();

                    TopPlateBolt2.ApplyCutConnectionIndependetFromLengthDirection(BracePlate2.CoreCutSide, GeometryType.BoltNormal);
			    }
		    }
		    else
		    {
			    // Side 2's brace plate already exists, so it is re-cut with the swapped pairs;
			    // missing parts are created as in side 1's matching branch.
			    BracePlate2.ApplyCut(Columnistart ? ColumnCut2 : ColumnCut1 , GeometryType.NotSet);
			    BracePlate2.ApplyCut(Columnistart ? BottomCut2 : BottomCut1, GeometryType.NotSet);

                if (ColumnTopPlate == null)
                {
                    ColumnTopPlate = new PartPlateFrameEndRectangle();
                    ColumnTopPlate.CreatePart(ColumnSide.Side2);

                    Parts.Add(ColumnTopPlate);
                }
                else
                {
                    ColumnTopPlate.ApplyCut(BracePlate2.CoreCutSide, GeometryType.NotSet);
                }

                if (TrussBottomPlate2 == null)
                {
                    TrussBottomPlate2 = new TrussBottomPlate();
                    TrussBottomPlate2.CreatePart();
                    TrussBottomPlate2.ApplyCut(Columnistart? ColumnCut2 : ColumnCut1, GeometryType.NotSet);

                    Parts.Add(TrussBottomPlate2);
                }
                else
                {
                    TrussBottomPlate2.ApplyCut(Columnistart ? ColumnCut2 : ColumnCut1, GeometryType.NotSet);
                }

                if (TopPlateBolt2 == null)
			    {
				    TopPlateBolt2 = new BoltPlatePlate();
				    TopPlateBolt2.CreatePart(ColumnSide.Side2, ColumnTopPlate, Side2Frames[0]);
                    TopPlateBolt2.DiplayCutLevel = 4;


                    Parts.Add(TopPlateBolt2);
			    }
		    }
		    // The column cut at its top plate's underside, as TrussColumnTwoTopConnection's.
		    Parts.Add(new ConnectionCuts.CutFrameElementPlane(Column[0], ColumnTopPlate, true));
		    // Welding comes last so it uses the final plates of both sides.
		    CreateWeld();

	    }

	    private void CreateHaunch(out PartGussetTriangle GussetTriangle, out PartGussetTriangleBottom GussetTriangleBottomPlate, GussetDock dock)
        {
            GussetTriangle = null;
            GussetTriangleBottomPlate = null;
        }

        /// <summary>
        /// Each call makes a new ConnectionWelder on this connection and welds the listed plates to
        /// one member with a single weld.
        /// </summary>
        private void CreateWeld()
        {

            // The top plate welded to the column it closes (that of CreateCut), each truss's bottom
            // plate and brace plate to its bottom chord.
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { Columnistart ? Column[0] : Column[1] }, ColumnTopPlate);
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame1 }, TrussBottomPlate1, BracePlate1);
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame2 }, TrussBottomPlate2, BracePlate2);
        }
        /// <summary>
        /// Distance handed to LayBottomPlate when either bottom plate is laid; 10 unless set. It is
        /// read only when a bottom plate is created, so changing it later does not move existing
        /// plates.
        /// </summary>
        public float AraMesafe { get; set; } = 10;

	    /// <summary>
	    /// PartsCuts is emptied first, so when DoesCutExist reports true the method returns with no
	    /// part cuts of its own.
	    /// </summary>
	    protected virtual void CreateCut()
	    {
		    PartsCuts.Clear();
            if (DoesCutExist())
            {
                return;
            }
            // The creater is built once and kept. The neighbour parts gathered here are read only
            // on that first call, so later changes to those connections do not reach it.
            if (topToColumnCreater == null)
            {

                // Parts owned by the connection at the start of side 1's first frame: from its
                // frame connection if there is one, else from its column connection. The list
                // stays empty when neither exists.
                var laststart1Parts = new List<ISingleMemberPart>();
                if (Side1Frames[0].StartFrameConnection != null)
                {
                    var item = Side1Frames[0].StartFrameConnection.Item;
                    foreach (var part in item.Parts)
                    {
                        if (part.Owner == item)
                        {
                            laststart1Parts.Add(part as ISingleMemberPart);
                        }
                    }
                }
                else if (Side1Frames[0].StartColumnConnection != null)
                {
                    var item = Side1Frames[0].StartColumnConnection.Item;
                    foreach (var part in item.Parts)
                    {
                        if (part.Owner == item)
                        {
                            laststart1Parts.Add(part as ISingleMemberPart);
                        }
                    }
                }
			    // Parts owned by the frame connection at the start of Column[0]; empty when it has
			    // none.
			    var last2Parts = new List<ISingleMemberPart>();
			    if (Column[0].StartFrameConnection != null)
			    {
				    var item = Column[0].StartFrameConnection.Item;
				    foreach (var part in item.Parts)
				    {
					    if (part.Owner == item)
					    {
						    last2Parts.Add(part as ISingleMemberPart);
					    }
				    }
			    }
                // Columnistart picks Column[0] or Column[1] as the column the creater works on.
                topToColumnCreater = new TopToColumnCreater(Columnistart ? Column[0] : Column[1], Side1Frames[0], laststart1Parts.ToArray(), ColumnCut1, last2Parts.ToArray());
		    }

            // Cleared, with the braced-plate path reset, on every call so CreateGusset starts from
            // an empty creater.
            topToColumnCreater.Clear();
            topToColumnCreater.GussetDock.BracedPlatePath = null;

            topToColumnCreater.CreateGusset();
            // With Columnistart true the arguments are tom-plate TomPlateSide1 and Side2, then
            // bottom TomPlateSide1 and TomPlateSide2. With false each pair swaps sides.
            // TwoPlateOfset passes through unchanged.
            topToColumnCreater.CreateCut(Columnistart ? tomPlateCuts.TomPlateSide1 : tomPlateCuts.TomPlateSide2,Columnistart ? tomPlateCuts.Side2 : tomPlateCuts.Side1,Columnistart ? bottomCuts.TomPlateSide1: bottomCuts.TomPlateSide2, Columnistart ? bottomCuts.TomPlateSide2 : bottomCuts.TomPlateSide1, TwoPlateOfset);

            // The creater's cuts become this connection's part cuts.
            PartsCuts.AddRange(topToColumnCreater.Cuts.ToArray());

    }
	    /// <summary>
	    /// Offset handed to the creater's CreateCut; 0 unless set.
	    /// </summary>
	    public float TwoPlateOfset { get; set; }

		/// <summary>
		/// Each group is built and appended to grt.Groups only while its field is null, so a repeat
		/// call adds nothing already built. On a first call the order is nds, cJ1, cJ2, the two
		/// tom-plate groups, then the two bottom-cut groups. SetConstraintType runs at the end on
		/// every call.
		/// </summary>
		protected override void SetConstraint(ConctraintFeedBack feedback)
	    {
		    if (grt == null)
		    {
			    grt = new TypeConnectionConstraintGroup();
		    }

		    if (nds == null)
		    {
                // With feedback, each of the 15 lists takes one value read from its matching
                // TrussCTF property; without feedback the fixed values below are used.
                if (feedback != null)
                {
                    nds = new BasicConstants();

                    nds.XPgusset.Add(feedback.GetByType(ConstraintProperyType.TrussCTFX1).Value);

                    nds.YPgusset.Add(feedback.GetByType(ConstraintProperyType.TrussCTFY1).Value);

                    nds.ZPgusset.Add(feedback.GetByType(ConstraintProperyType.TrussCTFZ1).Value);

                    nds.Z.Add(feedback.GetByType(ConstraintProperyType.TrussCTFZ2).Value);

                    nds.X.Add(feedback.GetByType(ConstraintProperyType.TrussCTFX2).Value);

                    nds.Y.Add(feedback.GetByType(ConstraintProperyType.TrussCTFY2).Value);

                    nds.IDWEB.Add(feedback.GetByType(ConstraintProperyType.TrussCTFIDWENT).Value);

                    nds.HxBW.Add(feedback.GetByType(ConstraintProperyType.TrussCTFHxbw).Value);

                    nds.ColumnAngle.Add(feedback.GetByType(ConstraintProperyType.TrussCTFColumnAngle).Value);

                    nds.ColumnGusset.Add(feedback.GetByType(ConstraintProperyType.TrussCTFColumnGusset).Value);

                    nds.wb.Add(feedback.GetByType(ConstraintProperyType.TrussCTFwb).Value);

                    nds.DufY.Add(feedback.GetByType(ConstraintProperyType.TrussCTFy).Value);

                    nds.DufZ.Add(feedback.GetByType(ConstraintProperyType.TrussCTFz).Value);

                    nds.DufX.Add(feedback.GetByType(ConstraintProperyType.TrussCTFx).Value);
                    nds.xb.Add(feedback.GetByType(ConstraintProperyType.TrussCTFxb).Value);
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

                        DufX = { 21 }, 
                        xb = { 12 },
                    };
                    feedback = new ConctraintFeedBack();
                }


                grt.Groups.Add(nds.ToArray());
		    }

		    if (cJ1 == null)
		    {
			    // D takes two entries and every other list one; cJ1 and cJ2 differ only in J, true
			    // here and false there.
			    cJ1 = new BasicConstants();

			    cJ1.D.Add(true);
			    cJ1.D.Add(true);
			    cJ1.I.Add(true);
			    cJ1.J.Add(true);
			    cJ1.W.Add(true);
			    cJ1.M.Add(true);
			    cJ1.MType.Add(2);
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
			    // Direction 1, with the core-cut end and both tom-plate ends enabled and every
			    // braced-plate path disabled.
			    tomPlateCuts.PartPlateDirection = new BasicConstants();

			    tomPlateCuts.PartPlateDirection.Direction.Add(1);

			    tomPlateCuts.PartPlateDirection.CoreCutSidePlateEnd.Add(true);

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
			    // As in the tom-plate group, every bottom-cut offset starts at zero.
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

		public bool IsVisibleFrontGusset { get; set; } = true;
		public bool IsVisibleBackGusset { get; set; } = true;

		/// <summary>
		/// Runs once per instance: a non-null fe means the defaults already exist. Each key added
		/// here pairs with a row of GetFeBound; for example twb01's 12 appears under "Plate
		/// WidthSide1" in a positive-only text box.
		/// </summary>
		public override void SetDefaults()
	    {
		    if (fe != null) return;

		    fe = new FeedBackDefaultCollection();

		    fe.StringData.Add((int)FeedBackValueType.TwoTopTrussColumnConnectionSection,
		    "Please Select Column Profile.");

		    fe.StringData.Add((int)FeedBackValueType.TwoTopTrussColumnConnectionWProfile,
		    "Please Select Top1 Profile.");
             
		    fe.DoubleData.Add((int)FeedBackValueType.TwoTopTrussColumnConnectiontwb01, 12);
		    fe.DoubleData.Add((int)FeedBackValueType.TwoTopTrussColumnConnectiontwb02, 20);
		    fe.DoubleData.Add((int)FeedBackValueType.TwoTopTrussColumnConnectionsb01, 80);
		    fe.DoubleData.Add((int)FeedBackValueType.TwoTopTrussColumnConnectionsb02, 60);

		    fe.BoolData.Add((int)FeedBackValueType.DTConnectionIsVisibleFrontGusset, true);
            fe.BoolData.Add((int)FeedBackValueType.DTConnectionIsVisibleBackGusset, true);

            fe.BoolData.Add((int)FeedBackValueType.DTConnectionIsVisibleBackGussetPlate1, true);
            fe.BoolData.Add((int)FeedBackValueType.DTConnectionIsVisibleBackGussetPlate2, true);

        }

		/// <summary>
		/// Ten rows in the same key order as SetDefaults: two profile pickers, four positive sizes
		/// and four visibility check boxes.
		/// </summary>
		public override DetailFeBound[] GetFeBound()
	    {
		    return new[]
		    {
			    new DetailFeBound(){FeedBackValueType=FeedBackValueType.TwoTopTrussColumnConnectionSection
				    ,Header="Column Type",EditorType=EditorType.Profile },
			    new DetailFeBound(){FeedBackValueType=FeedBackValueType.TwoTopTrussColumnConnectionWProfile
				    ,Header="Gusset Type",EditorType=EditorType.Profile },

			    new DetailFeBound(){FeedBackValueType=FeedBackValueType.TwoTopTrussColumnConnectiontwb01
				    ,Header="Plate WidthSide1",EditorType=EditorType.TextBoxPozitive },
			    new DetailFeBound(){FeedBackValueType=FeedBackValueType.TwoTopTrussColumnConnectiontwb02
				    ,Header="Plate WidthSide2",EditorType=EditorType.TextBoxPozitive },
			    new DetailFeBound(){FeedBackValueType=FeedBackValueType.TwoTopTrussColumnConnectionsb01
				    ,Header="Plate HeigthSide1",EditorType=EditorType.TextBoxPozitive },
			    new DetailFeBound(){FeedBackValueType=FeedBackValueType.TwoTopTrussColumnConnectionsb02
				    ,Header="Plate HeigthSide2",EditorType=EditorType.TextBoxPozitive },
			    new DetailFeBound(){FeedBackValueType=FeedBackValueType.DTConnectionIsVisibleFrontGusset
				    ,Header="Show Gusset Side1",EditorType=EditorType.CheckBox },
                new DetailFeBound(){FeedBackValueType=FeedBackValueType.DTConnectionIsVisibleBackGusset
				    ,Header="Show Gusset Side2",EditorType=EditorType.CheckBox },
                new DetailFeBound(){FeedBackValueType=FeedBackValueType.DTConnectionIsVisibleBackGussetPlate1
				    ,Header="Show Plate Side1",EditorType=EditorType.CheckBox },
                new DetailFeBound(){FeedBackValueType=FeedBackValueType.DTConnectionIsVisibleBackGussetPlate2
				    ,Header="Show Plate Side2",EditorType=EditorType.CheckBox },
            };
	    }
    }
    /// <summary>
    /// The two-truss column top joint on a rectangle column (beside TrussColumnTwoRectangleTopPipe).
    /// </summary>
    public class TrussColumnTwoRectangleTopConnection : TrussColumnTwoTopConnection2 { }
}
