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
