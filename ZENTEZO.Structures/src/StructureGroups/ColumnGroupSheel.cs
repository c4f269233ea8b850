/*
 * Builds the parts of a column group: part columns that produce SteelColumns, and part beams that
 * span between two part columns. PartColumn holds a base height, top height, plan offset and
 * section, registers column surnames when it is built, and places its column with an offset and
 * rotation worked out from its dock settings. Each beam kind takes its two end points in its own
 * way and builds one Beam with an arced solid; CaprazBeam first sets both columns to the lower
 * base height. Each CreateBeams call resubscribes the column events, so repeated calls do not
 * stack handlers. CreatePlaneConstarint runs CreateBeams and gathers three surface alignment
 * behaviors over the resulting beams.
 */
using CoreApi.Alingment;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using SectionDesigner;
using SectionDesigner.GroupSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;
using System.Windows.Media.Media3D;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;
using System;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements.Walls;

namespace ZENTEZO.Structures.StructureGroups
{
    namespace ColumnGroup
    {
        namespace ColumnGroupPart
        {

            public partial class ÜstDikmeBeam : PartBeam
            {
                public ÜstDikmeBeam(PartColumn column1, PartColumn column2, GeometricSection sec) : base(column1, column2, sec)
                {
                }

                /// <summary>
                /// Both ends sit at the columns' top dock points, so the beam spans between the
                /// tops of the two columns.
                /// </summary>
                public override Frame[] CreateBeams()
                {
                    var p1 = Column1.TopDockPoint;
                    var p2 = Column2.TopDockPoint;
                    // Quality is set on the section this beam holds, which the constructor took
                    // from sec.Clone() rather than from sec itself.
                    Section.Quality = 4;
                    // The solid runs along (p1 - p2) normalized, which points from the second
                    // column toward the first.
                    var beams = new Frame[] {new Beam(new Line(p1,p2)
                    ,new ArcedSolid(p1 ,p2 , Section ,(p1-p2).Normalized ,4)) };
                    // Each call replaces the earlier PlaneMoved subscriptions, so a single plane
                    // move raises it once.
                    AlingFrames(beams);
                    return beams;
                }

                private void AlingFrames(Frame[] frames)
                {
                    Column1.Plane.Moved -= PlaneMoved;
                    Column1.Plane.Moved += PlaneMoved;
                    Column2.Plane.Moved -= PlaneMoved;
                    Column2.Plane.Moved += PlaneMoved;

                    // Each column's plane gets its own behavior. Both offsets use the first
                    // column's Bx: a Bx of 200 gives (100, 0) on Column1 and (-100, 0) on Column2.
                    SurfaceAreaAlingBehavior behevior1 = new SurfaceAreaAlingBehavior(Column1.Plane, frames,
                                                     new PlaneAlingType(
                                                         GeometryConstarintType.Position, true, false, true));
                    behevior1.LocalGeometryDir = new Vector2d(Column1.Bx / 2, 0);
                    behevior1.SetAlingDir(AlingDir);


                    SurfaceAreaAlingBehavior behevior2 = new SurfaceAreaAlingBehavior(Column2.Plane, frames,
                                                       new PlaneAlingType(
                                                           GeometryConstarintType.Position, true, false, true));
                    behevior2.LocalGeometryDir = new Vector2d(-Column1.Bx / 2, 0);
                    behevior2.SetAlingDir(AlingDir);

                    // Unlike the two behaviors above, this one is built with the Position flags
                    // false, true, false.
                    SurfaceAreaAlingBehavior behevior3 = new SurfaceAreaAlingBehavior(Column2.Plane, frames,
                                                      new PlaneAlingType(
                                                          GeometryConstarintType.Position, false, true, false));

                }


            }


            public partial class DikmeBeam : PartBeam
            {
                public DikmeBeam(PartColumn column1, PartColumn column2, GeometricSection sec) : base(column1, column2, sec)
                {
                }

                /// <summary>
                /// Each end is the center point of the LeftTop surface element on that column's
                /// plane.
                /// </summary>
                public override Frame[] CreateBeams()
                {
                    var p1 = Column1.Plane.CenterPoint(SurfaceElements.LeftTop);
                    var p2 = Column2.Plane.CenterPoint(SurfaceElements.LeftTop);
                    Section.Quality = 4;
                    var beams = new Frame[] {new Beam(new Line(p1,p2)
                    ,new ArcedSolid(p1 ,p2 , Section ,(p1-p2).Normalized ,4)) };
                    AlingFrames(beams);
                    return beams;
                }

                /// <summary>
                /// Same subscriptions and half-width offsets as ÜstDikmeBeam, but both behaviors
                /// have their last Position flag set to false, and no third behavior is made.
                /// </summary>
                private void AlingFrames(Frame[] frames)
                {
                    Column1.Plane.Moved -= PlaneMoved;
                    Column1.Plane.Moved += PlaneMoved;
                    Column2.Plane.Moved -= PlaneMoved;
                    Column2.Plane.Moved += PlaneMoved;

                    SurfaceAreaAlingBehavior behevior1 = new SurfaceAreaAlingBehavior(Column1.Plane, frames,
                                                     new PlaneAlingType(
                                                         GeometryConstarintType.Position, true, false, false));
                    behevior1.LocalGeometryDir = new Vector2d(Column1.Bx / 2, 0);
                    behevior1.SetAlingDir(AlingDir);


                    SurfaceAreaAlingBehavior behevior2 = new SurfaceAreaAlingBehavior(Column2.Plane, frames,
                                                       new PlaneAlingType(
                                                           GeometryConstarintType.Position, true, false, false));
                    behevior2.LocalGeometryDir = new Vector2d(-Column1.Bx / 2, 0);
                    behevior2.SetAlingDir(AlingDir);

                }


            }
            public abstract partial class PartBeam : CoreApi.AutoSaving.AutoSavable
            {
                #region Regions

                /// <summary>
                /// Holds sec.Clone() rather than sec, so later edits made through Section, such as
                /// Quality, go to the returned object and not to the caller's sec.
                /// </summary>
                public PartBeam(PartColumn column1, PartColumn column2, GeometricSection sec)
                {
                    Column1 = column1;
                    Column2 = column2;

                    this.Section = sec.Clone() as GeometricSection;
                }

                #endregion

                #region Properties

                /// <summary>
                /// Passed as-is to the third behavior in CreatePlaneConstarint.
                /// </summary>
                public PlaneAlingType AlingType { get; set; }
                /// <summary>
                /// Only whether this has a value affects AlingDir; the value itself becomes the
                /// third behavior's LocalGeometryDir.
                /// </summary>
                public Vector2d? LocalAlingDir { get; set; }
                /// <summary>
                /// When LocalAlingDir is null this gives the zero default. Otherwise it is the mean
                /// of the two plane normals, not normalized: (1,0,0) and (0,1,0) give (0.5, 0.5,
                /// 0), and opposite normals give zero.
                /// </summary>
                public Vector3d AlingDir
                {
                    get
                    {
                        if (LocalAlingDir == null)
                            return default;


                        var normal1 = Column1.Plane.NormalVector;
                        var normal2 = Column2.Plane.NormalVector;

                        var vector = (normal1 + normal2) / 2;
                        return vector;
                    }
                }
                #endregion


                #region Methods
                /// <summary>
                /// CreateBeams is called once here, so the three behaviors act on one common
                /// beam array. The third
                /// behavior gets LocalGeometryDir only when LocalAlingDir has a value.
                /// </summary>
                public PlaneConstarints CreatePlaneConstarint()
                {

                    var alingType1 = new PlaneAlingType(GeometryConstarintType.Position, true, false, true);
                    // Calling CreateBeams also runs the subclass's AlingFrames, so its event
                    // subscriptions are renewed here too.
                    var beams = CreateBeams();

                    SurfaceAreaAlingBehavior behevior1 =
                        new SurfaceAreaAlingBehavior(Column1.Plane, beams, alingType1);
                    // Same ±Column1.Bx/2 offsets as in the subclasses' AlingFrames.
                    behevior1.LocalGeometryDir = new Vector2d(Column1.Bx / 2, 0);
                    behevior1.SetAlingDir(AlingDir);


                    var alingType2 = new PlaneAlingType(GeometryConstarintType.Position, true, false, true);

                    SurfaceAreaAlingBehavior behevior2 =
                        new SurfaceAreaAlingBehavior(Column2.Plane, beams, alingType2);
                    behevior2.LocalGeometryDir = new Vector2d(-Column1.Bx / 2, 0);
                    behevior2.SetAlingDir(AlingDir);



                    SurfaceAreaAlingBehavior behevior =
                        new SurfaceAreaAlingBehavior(Column2.Plane, beams, AlingType);
                    if (LocalAlingDir != null)
                        behevior.LocalGeometryDir = (Vector2d)LocalAlingDir;

                    behevior.SetAlingDir(AlingDir);

                    // The behaviors are wrapped in this order: Column1's, Column2's, then the one
                    // using AlingType.
                    return new SurfaceAreaPlaneConstarints(new SurfaceAreaAlingBehavior[] { behevior1, behevior2, behevior });

                }
                public abstract Frame[] CreateBeams();



                #endregion
            }
            public partial class CaprazBeam : PartBeam
            {
                public CaprazBeam(PartColumn column1, PartColumn column2, GeometricSection sec) : base(column1, column2, sec)
                {
                }

                public override Frame[] CreateBeams()
                {
                    // Both part columns are changed in place: with base heights 0 and 300, the
                    // first line leaves Column1 at 0 and the second sets Column2 to min(0, 300) =
                    // 0.
                    Column1.HBase = Math.Min(Column1.HBase , Column2.HBase);
                    Column2.HBase = Math.Min(Column1.HBase, Column2.HBase);


                    // Each end is the column's dock point raised by its HTop; subtracting 0
                    // changes nothing.
                    var p1 = Column1.GetDockPoint() + new Vector3d(0, 0, Column1.HTop- 0);
                    var p2 = Column2.GetDockPoint() + new Vector3d(0, 0, Column2.HTop - 0);
                    Section.Quality = 4;
                    var beams = new Frame[] {new Beam(new Line(p1 ,p2), 
                    new ArcedSolid(p1,p2,Section,new Vector3d(0,0,1),4)) };
                    AlingFrames(beams);
                    return beams;
                }

                /// <summary>
                /// No plane behaviors are attached here. The beam follows only through PlaneMoved
                /// and PartMoved, which are subscribed once, replacing earlier subscriptions.
                /// </summary>
                private void AlingFrames(Frame[] frames)
                {
                    Column1.Plane.Moved -= PlaneMoved;
                    Column1.Plane.Moved += PlaneMoved;
                    Column2.Plane.Moved -= PlaneMoved;
                    Column2.Plane.Moved += PlaneMoved;
                    Column2.PartMoved -= PartMoved;
                    Column2.PartMoved += PartMoved;
                    Column1.PartMoved -= PartMoved;
                    Column1.PartMoved += PartMoved;
                }


            }

            #region PartColumns
            public class PartColumnDüz : PartColumn
            {
                public PartColumnDüz(float hbase, float htop, Vector2f ofset, GeometricSection section) : base(hbase, htop, ofset, section)
                {
                }

                /// <summary>
                /// Returns one newly built column per call.
                /// </summary>
                public override SteelColumn[] CreateColumns()
                {
                    return new SteelColumn[] { CreateColumn() };
                }


                /// <summary>
                /// Builds a new column on each read, so edits made to a returned column do not
                /// carry over to the next read.
                /// </summary>
                public override SteelColumn[] Columns
                {
                    get => new SteelColumn[] { CreateColumn() };
                }
            }
            public abstract partial class PartColumn : CoreApi.AutoSaving.AutoSavable
            {

                /// <summary>
                /// Stores the heights, offset and section, then registers one Column surname for
                /// each entry in ColumnNames, with Column.AutoIndex appended to it; so every
                /// construction adds entries to the surname collection.
                /// </summary>
                public PartColumn(float hbase, float htop, Vector2f ofset, GeometricSection section)
                {
                    HBase = hbase;
                    HTop = htop;
                    Ofset = ofset;
                    Section = section;

                    for (int i = 0; i < ColumnNames.Count(); i++)
                    {
                        var target = ColumnNames[i];
                        target = $"{target}{Column.AutoIndex}";
                        var surname = StructureSurnames.AddElementToCollection(target, SurnameType.Column);
                    }


                }
                #region Properties
                public float HTop { get; set; }
                public float HBase { get; set; }
                /// <summary>
                /// Defaults to Top; GetColumnOfset multiplies HTop by this value's number.
                /// </summary>
                public FrameVerticalDock VerticalDock { get; set; } = FrameVerticalDock.Top;
                public FrameHorizontalDock HorizontalDock { get; set; }
                public FrameRotateDock RotateDock { get; set; }

                #endregion
                #region Methods




                /// <summary>
                /// The column's base is the docking offset plus (Ofset.X, Ofset.Y, HBase); its
                /// length is HTop, and its rotation comes from RotateDock.
                /// </summary>
                protected SteelColumn CreateColumn()
                {
                    var ofset = GetColumnOfset(out var rotationangle) + new Vector3d(Ofset.X, Ofset.Y, HBase);
                    var col = new SteelColumn(ofset, HTop);
                    col.RotationAngle = rotationangle;
                    col.Section = Section;

                    return col;
                }
                protected Vector3d GetColumnOfset(out float rotationangle)
                {
                    float bx = 0;
                    float by = 0;

                    // When the section has no shape, bx and by stay 0, so the width and height
                    // terms below drop out.
                    if (Section.TryGetShape(out GeometricSectionShape shape))
                    {
                        bx = shape.Sides[SectionSide.Width];
                        by = shape.Sides[SectionSide.Height];


                    }

                    // Left and CenterLeft give x = 2 and y = 0. Any other dock with value d below
                    // 4 gives x = 1 and y = d; values of 4 and above give x = 0 and y = |4 - d|.
                    // So the rotation is 0, 90 or 180 degrees.
                    var dock = (int)RotateDock;
                    var x = RotateDock == FrameRotateDock.Left || RotateDock == FrameRotateDock.CenterLeft ? 2 :
                                dock < 4 ? 1 : 0;
                    var y = RotateDock == FrameRotateDock.Left || RotateDock == FrameRotateDock.CenterLeft ? 0 :
                        dock < 4 ? dock : Math.Abs(4 - dock);

                    var rotatezero = new Vector3d(0, 0, 0);
                    rotationangle = x * 90;

                    if (rotationangle == 90)
                        rotatezero = new Vector3d(bx, 0, 0);
                    else if (rotationangle == 180)
                        rotatezero = new Vector3d(bx, by, 0);
                    else if (rotationangle == 270)
                        rotatezero = new Vector3d(0, by, 0);


                    // The whole sum is halved once more after the inner halving. For example, with
                    // a dock of value 2 that is neither Left nor CenterLeft, zero offsets, bx 200
                    // and by 300: x = 1 and y = 2, so the angle is 90 and rotatezero is (200, 0,
                    // 0). X is (2·200/2 + 200)/2 = 200, Y is (1·300/2)/2 = 75, and Z is
                    // VerticalDock·HTop/4.
                    return (new Vector3d(y * bx, (2 - x) * by, (float)VerticalDock * HTop) / 2 + new Vector3d(VerticalOfset) + new Vector3d(HorizontalOfset) + rotatezero) / 2;

                }




                #endregion
            }
            #endregion


        }


    }
}
