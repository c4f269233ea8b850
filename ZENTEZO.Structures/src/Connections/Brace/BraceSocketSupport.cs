using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Connections.Brace
{
    /// <summary>
    /// Physical constants and unit factors of the brace connections.
    /// </summary>
    public static class GlobalPhysicalValues
    {
        /// <summary>
        /// Degrees to radians: 30° * degToRad is about 0.5236.
        /// </summary>
        public const float degToRad = (float)(Math.PI / 180.0);

        public const float radToDeg = (float)(180.0 / Math.PI);
    }

    /// <summary>
    /// Small vector helpers of the brace connections.
    /// </summary>
    public static class mathV
    {
        /// <summary>
        /// The vector's part in the XY plane, scaled to the given length (zero when the vector has
        /// no XY part).
        /// </summary>
        public static Vector2 ZVector2(Vector3 v, float length)
        {
            var p = new Vector2(v.X, v.Y);
            var l = p.Length();
            return l > 0 ? p / l * length : Vector2.Zero;
        }
    }

    /// <summary>
    /// How the main gusset plate is positioned on its frame: Free follows the frames, Fix keeps
    /// the position given.
    /// </summary>
    public enum GussetPlatePositionMode
    {
        Free,
        Fix,
    }

    /// <summary>
    /// A rectangle in the plate's axes, by its four corners (counter-clockwise from Vertice1).
    /// </summary>
    public class PlateRectangle
    {
        public PlateRectangle()
        {
        }

        public PlateRectangle(float width, float height)
        {
            Vertice1 = new Vector3(0, 0, -width / 2);
            Vertice2 = new Vector3(0, 0, width / 2);
            Vertice3 = new Vector3(height, 0, width / 2);
            Vertice4 = new Vector3(height, 0, -width / 2);
        }

        public Vector3 Vertice1 { get; set; }
        public Vector3 Vertice2 { get; set; }
        public Vector3 Vertice3 { get; set; }
        public Vector3 Vertice4 { get; set; }
    }

    /// <summary>
    /// The bolts the brace connections take: one bolt of a given diameter and length at a point.
    /// </summary>
    public class BoltData
    {
        /// <summary>
        /// The one bolt catalogue of the program.
        /// </summary>
        public static BoltData Singel { get; } = new BoltData();

        /// <summary>
        /// A new bolt at the point (in the plate's axes), with or without its nut.
        /// </summary>
        public BoltFramePlate CreateNewBolt(float diameter, float length, Vector3 position, bool withnut)
        {
            var bolt = new BoltFramePlate
            {
                BoltDiameter = diameter,
                Point = new ZENTEZO.Graphics.Vector3d(position.X, position.Y, position.Z),
                WithNut = withnut,
            };
            bolt.SetDimension(length, diameter);
            return bolt;
        }
    }

    /// <summary>
    /// What a brace key stands for in a connection: the weld its gussets take.
    /// </summary>
    public class BraceKeyDetail
    {
        public BraceWeld Weld { get; set; } = new BraceWeld();
    }

    /// <summary>
    /// The weld of a brace gusset: its size and description.
    /// </summary>
    public class BraceWeld
    {
        public float Thickness { get; set; }

        public string Description { get; set; }

        public BraceWeld Clone() => new BraceWeld { Thickness = Thickness, Description = Description };
    }

    /// <summary>
    /// A straight weld row between two parts the user placed, of the given size.
    /// </summary>
    public class WeldRowStraight : Connector
    {
        public WeldRowStraight(IUserInputPart part1, IUserInputPart part2, float thickness, string description = null)
        {
            Part1 = part1;
            Part2 = part2;
            Thickness = thickness;
            Description = description;
        }

        public IUserInputPart Part1 { get; }

        public IUserInputPart Part2 { get; }

        public float Thickness { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// An area on a frame, by its corner points, that the connection cuts away.
    /// </summary>
    public class FrameAreaTekla
    {
        public FrameAreaTekla(List<Vector3> points)
        {
            Points = points ?? new List<Vector3>();
        }

        public List<Vector3> Points { get; }
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    /// <summary>
    /// Kind of a member's profile: hollow tubes and the others.
    /// </summary>
    public enum PhysicalProfilType
    {
        Open,
        Tube,
    }

    /// <summary>
    /// The profile data of a member: its kind.
    /// </summary>
    public class FrameProfilData
    {
        public FrameProfilData(PhysicalProfilType type)
        {
            Type = type;
        }

        public PhysicalProfilType Type { get; }
    }

    /// <summary>
    /// A member's axis as a line: its start and unit direction.
    /// </summary>
    public class FrameLine
    {
        public FrameLine(Vector3 origin, Vector3 direction)
        {
            Origin = origin;
            var l = direction.Length();
            Direction = l > 0 ? direction / l : direction;
        }

        public Vector3 Origin { get; }

        public Vector3 Direction { get; }

        /// <summary>
        /// Where the point reached from p by distance along dir lies on the line, measured from
        /// the line's origin.
        /// </summary>
        public float Extent(Vector3 p, Vector3 dir, float distance)
        {
            var l = dir.Length();
            var q = p + (l > 0 ? dir / l : dir) * distance;
            return Vector3.Dot(q - Origin, Direction);
        }
    }
}
