using System;
using System.Collections.Generic;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups
{
    namespace ColumnGroup
    {
        namespace ColumnGroupPart
        {
            // Members the column and beam parts of a built-up column read that no file declared.
            public abstract partial class PartBeam
            {
                /// <summary>
                /// The two column parts the beam part spans between, and its own section.
                /// </summary>
                public PartColumn Column1 { get; set; }

                public PartColumn Column2 { get; set; }

                public GeometricSection Section { get; set; }

                /// <summary>
                /// Set when a column the part's beams stand on has moved: its beams are to be
                /// made again (CreateBeams).
                /// </summary>
                public bool IsBeamsUpdateRequired { get; private set; }

                protected void PlaneMoved(object sender, EventArgs e)
                {
                    IsBeamsUpdateRequired = true;
                }

                protected void PartMoved(object sender, EventArgs e)
                {
                    IsBeamsUpdateRequired = true;
                }
            }

            public abstract partial class PartColumn
            {
                /// <summary>
                /// Offsets of the part's columns from their dock point.
                /// </summary>
                public Vector3d VerticalOfset { get; set; }

                public Vector3d HorizontalOfset { get; set; }

                /// <summary>
                /// Where the part's columns stand on plan (their base is at HBase).
                /// </summary>
                public Vector2f Ofset { get; set; }

                /// <summary>
                /// Names the part's columns are registered under (one column: the part's kind).
                /// </summary>
                protected virtual string[] ColumnNames => new[] { GetType().Name };

                /// <summary>
                /// The face of the part's columns that the beam parts meet: its normal follows the
                /// columns' rotation (0, 90 or 180 degrees from the X axis).
                /// </summary>
                public ColumnFacePlane Plane => plane ??= new ColumnFacePlane(this);

                ColumnFacePlane plane;

                /// <summary>
                /// The normal of the face the beam parts meet: it follows the columns' rotation
                /// (0, 90 or 180 degrees from the X axis).
                /// </summary>
                internal Vector3d FaceNormal
                {
                    get
                    {
                        GetColumnOfset(out var rotationangle);
                        var a = rotationangle * Math.PI / 180.0;
                        return new Vector3d(Math.Cos(a), Math.Sin(a), 0);
                    }
                }

                /// <summary>
                /// The width of the columns' section.
                /// </summary>
                public float Bx => Section.TryGetShape(out GeometricSectionShape shape) ? shape.Sides[SectionSide.Width] : 0;

                /// <summary>
                /// The foot of the part's columns (where CreateColumn stands them).
                /// </summary>
                public Vector3d GetDockPoint() => GetColumnOfset(out _) + new Vector3d(Ofset.X, Ofset.Y, HBase);

                /// <summary>
                /// The top of the part's columns (HTop over their foot).
                /// </summary>
                public Vector3d TopDockPoint => GetDockPoint() + new Vector3d(0, 0, HTop);

                /// <summary>
                /// Raised when the part's columns move.
                /// </summary>
                public event EventHandler PartMoved;
            }

            /// <summary>
            /// The face of a column part that its beam parts meet.
            /// </summary>
            public class ColumnFacePlane
            {
                readonly PartColumn column;

                public ColumnFacePlane(PartColumn column)
                {
                    this.column = column;
                }

                public Vector3d NormalVector => column.FaceNormal;

                /// <summary>
                /// Raised when the face moves with its column.
                /// </summary>
                public event EventHandler Moved;

                /// <summary>
                /// The face's point at the corner: LeftTop is the top of its left edge (half the
                /// column width left of the column's top, looking at the face).
                /// </summary>
                public Vector3d CenterPoint(SurfaceElements corner)
                {
                    var left = new Vector3d(0, 0, 1).Cross(NormalVector);
                    return column.TopDockPoint + left * (column.Bx / 2);
                }
            }

            /// <summary>
            /// How a beam part's beams keep to a column face: the constraint kind and which of the
            /// face's axes (across, up, out of it) it holds.
            /// </summary>
            public class PlaneAlingType
            {
                public PlaneAlingType(GeometryConstarintType type, bool x, bool y, bool z)
                {
                    Type = type;
                    X = x;
                    Y = y;
                    Z = z;
                }

                public GeometryConstarintType Type { get; }
                public bool X { get; }
                public bool Y { get; }
                public bool Z { get; }
            }

            /// <summary>
            /// Beams kept to a column face: at the offset on the face and along the direction given.
            /// </summary>
            public class SurfaceAreaAlingBehavior
            {
                public SurfaceAreaAlingBehavior(ColumnFacePlane plane, Frame[] frames, PlaneAlingType type)
                {
                    Plane = plane;
                    Frames = frames;
                    AlingType = type;
                }

                public ColumnFacePlane Plane { get; }
                public Frame[] Frames { get; }
                public PlaneAlingType AlingType { get; }
                public Vector2d LocalGeometryDir { get; set; }
                public Vector3d AlingDir { get; private set; }

                public void SetAlingDir(Vector3d dir)
                {
                    AlingDir = dir;
                }
            }

            /// <summary>
            /// The face constraints of a beam part: the plane of each face its beams keep to.
            /// </summary>
            public class SurfaceAreaPlaneConstarints : PlaneConstarints
            {
                public SurfaceAreaPlaneConstarints(SurfaceAreaAlingBehavior[] behaviors)
                {
                    Behaviors = behaviors;
                }

                public SurfaceAreaAlingBehavior[] Behaviors { get; }

                public override bool IsCurvedFrameSurface() => false;

                /// <summary>
                /// The face of the first behavior (through its corner point); no connection surface.
                /// </summary>
                public override PlaneD? GetConstarintsPlane(out ConnectionSurface consurf, Vector3d? pos = null)
                {
                    consurf = null;
                    var plane = Behaviors[0].Plane;
                    return new PlaneD(plane.CenterPoint(SurfaceElements.LeftTop), plane.NormalVector);
                }
            }

            /// <summary>
            /// Corners of a face.
            /// </summary>
            public enum SurfaceElements
            {
                LeftTop,
            }
        }
    }

    /// <summary>
    /// Kinds of element names (surnames) the model keeps.
    /// </summary>
    public enum SurnameType
    {
        Column,
    }

    /// <summary>
    /// The element names (surnames) registered in the model, by kind.
    /// </summary>
    public static class StructureSurnames
    {
        static readonly Dictionary<SurnameType, List<string>> collections = new Dictionary<SurnameType, List<string>>();

        /// <summary>
        /// Registers the name under the kind and returns it.
        /// </summary>
        public static string AddElementToCollection(string name, SurnameType type)
        {
            lock (collections)
            {
                if (!collections.TryGetValue(type, out var list))
                    collections[type] = list = new List<string>();
                list.Add(name);
            }
            return name;
        }
    }
}
