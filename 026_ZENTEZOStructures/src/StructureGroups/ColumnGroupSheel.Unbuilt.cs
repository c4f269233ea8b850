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

// Members of PartBeam that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from ColumnGroupSheel.cs.
namespace ZENTEZO.Structures.StructureGroups
{
    public abstract partial class PartBeam
    {
                /// <summary>
                /// Every CreateBeams call builds new frames and subscribes the move handlers once
                /// more, so the three behaviors act on three separate beam arrays. The third
                /// behavior gets LocalGeometryDir only when LocalAlingDir has a value.
                /// </summary>
                public PlaneConstarints CreatePlaneConstarint()
                {

                    var alingType1 = new PlaneAlingType(GeometryConstarintType.Position, true, false, true);

                    SurfaceAreaAlingBehavior behevior1 =
                        new SurfaceAreaAlingBehavior(Column1.Plane, CreateBeams(), alingType1);
                    behevior1.LocalGeometryDir = new Vector2d(Column1.Bx / 2, 0);
                    behevior1.SetAlingDir(AlingDir);


                    var alingType2 = new PlaneAlingType(GeometryConstarintType.Position, true, false, true);

                    SurfaceAreaAlingBehavior behevior2 =
                        new SurfaceAreaAlingBehavior(Column2.Plane, CreateBeams(), alingType2);
                    behevior2.LocalGeometryDir = new Vector2d(-Column1.Bx / 2, 0);
                    behevior2.SetAlingDir(AlingDir);



                    SurfaceAreaAlingBehavior behevior =
                        new SurfaceAreaAlingBehavior(Column2.Plane, CreateBeams(), AlingType);
                    if (LocalAlingDir != null)
                        behevior.LocalGeometryDir = (Vector2d)LocalAlingDir;

                    behevior.SetAlingDir(AlingDir);

                    return new PlaneConstarints(new SurfaceAreaAlingBehavior[] { behevior1, behevior2, behevior });

                }

    }
}
namespace ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart
{
    partial class ÜstDikmeBeam
    {
                /// <summary>
                /// The section is the clone made in the PartBeam constructor, so raising its
                /// Quality here leaves the caller's section untouched. The two dock points must
                /// differ, or the direction vector of the solid has zero length.
                /// </summary>
                public override Frame[] CreateBeams()
                {
                    var p1 = Column1.TopDockPoint;
                    var p2 = Column2.TopDockPoint;
                    Section.Quality = 4;
                    var beams = new Frame[] {new Beam(new Line(p1,p2)
                    ,new ArcedSolid(p1 ,p2 , Section ,(p1-p2).Normalized() ,4)) };
                    // Each call subscribes PlaneMoved to both planes again, so after n calls a
                    // single plane move raises it n times.
                    AlingFrames(beams);
                    return beams;
                }

                private void AlingFrames(Frame[] frames)
                {
                    Column1.Plane.Moved += PlaneMoved;
                    Column2.Plane.Moved += PlaneMoved;

                    SurfaceAreaAlingBehavior behevior1 = new SurfaceAreaAlingBehavior(Column1.Plane, frames,
                                                     new PlaneAlingType(
                                                         GeometryConstarintType.Position, true, false, true));
                    // With Bx = 200 this is (100, 0) on Column1's plane. The Column2 behavior
                    // mirrors it to (-100, 0), also taken from Column1.Bx, so both ends shift by
                    // the same half width.
                    behevior1.LocalGeometryDir = new Vector2d(Column1.Bx / 2, 0);
                    behevior1.SetAlingDir(AlingDir);


                    SurfaceAreaAlingBehavior behevior2 = new SurfaceAreaAlingBehavior(Column2.Plane, frames,
                                                       new PlaneAlingType(
                                                           GeometryConstarintType.Position, true, false, true));
                    behevior2.LocalGeometryDir = new Vector2d(-Column1.Bx / 2, 0);
                    behevior2.SetAlingDir(AlingDir);

                    SurfaceAreaAlingBehavior behevior3 = new SurfaceAreaAlingBehavior(Column2.Plane, frames,
                                                      new PlaneAlingType(
                                                          GeometryConstarintType.Position, false, true, false));

                }

    }
    partial class DikmeBeam
    {
                public override Frame[] CreateBeams()
                {
                    var p1 = Column1.Plane.CenterPoint(SurfaceElements.LeftTop);
                    var p2 = Column2.Plane.CenterPoint(SurfaceElements.LeftTop);
                    Section.Quality = 4;
                    var beams = new Frame[] {new Beam(new Line(p1,p2)
                    ,new ArcedSolid(p1 ,p2 , Section ,(p1-p2).Normalized() ,4)) };
                    AlingFrames(beams);
                    return beams;
                }

                private void AlingFrames(Frame[] frames)
                {
                    Column1.Plane.Moved += PlaneMoved;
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
    partial class PartBeam
    {
                public abstract Frame[] CreateBeams();

    }
    partial class CaprazBeam
    {
                public override Frame[] CreateBeams()
                {
                    // Both columns end up with the smaller base height, and this changes the
                    // columns themselves, not just the beam. After the first line Column1 already
                    // holds that value, so the second line yields the same one. Bases 300 and 500
                    // both become 300.
                    Column1.HBase = Math.Min(Column1.HBase , Column2.HBase);
                    Column2.HBase = Math.Min(Column1.HBase, Column2.HBase);


                    var p1 = Column1.GetDockPoint() + new Vector3d(0, 0, Column1.HTop- 0);
                    var p2 = Column2.GetDockPoint() + new Vector3d(0, 0, Column2.HTop - 0);
                    Section.Quality = 4;
                    // The solid is oriented by world up (0,0,1), not by the beam direction.
                    var beams = new Frame[] {new Beam(new Line(p1 ,p2), 
                    new ArcedSolid(p1,p2,Section,new Vector3d(0,0,1),4)) };
                    AlingFrames(beams);
                    return beams;
                }

                /// <summary>
                /// No plane behaviors are attached here. The beam follows only through PlaneMoved
                /// and PartMoved, which are subscribed again on every CreateBeams call.
                /// </summary>
                private void AlingFrames(Frame[] frames)
                {
                    Column1.Plane.Moved += PlaneMoved;
                    Column2.Plane.Moved += PlaneMoved;
                    Column2.PartMoved += PartMoved;
                    Column1.PartMoved += PartMoved;
                }

    }
}
