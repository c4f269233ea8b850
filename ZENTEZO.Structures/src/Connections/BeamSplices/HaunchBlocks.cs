using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.UI
{
    /// <summary>
    /// A point or offset as the haunch joints' blocks write them, taken as a Vector3d.
    /// </summary>
    public struct UIVector
    {
        public UIVector(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static UIVector operator +(UIVector a, UIVector b) => new UIVector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static implicit operator Vector3d(UIVector v) => new Vector3d(v.X, v.Y, v.Z);
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    /// <summary>
    /// A size of a block: its own value, or a size of the part it stands for.
    /// </summary>
    public class BlockParameter
    {
        double value;
        readonly Func<double> get;
        readonly Action<double> set;

        public BlockParameter(double value = 0)
        {
            this.value = value;
            get = () => this.value;
            set = v => this.value = v;
        }

        public BlockParameter(Func<double> get, Action<double> set)
        {
            this.get = get;
            this.set = set;
        }

        public double Value => get();

        public void SetValue(double value) => set(value);

        public static implicit operator double(BlockParameter parameter) => parameter.Value;
    }

    /// <summary>
    /// A point of a block (its location).
    /// </summary>
    public class BlockPoint
    {
        public Vector3d Value { get; private set; }

        public void SetValue(Vector3d value) => Value = value;
    }

    /// <summary>
    /// A block's local placement: its origin and its three axes.
    /// </summary>
    public class BlockLocation
    {
        public Vector3d Origin { get; set; }
        public Vector3d XAxis { get; set; } = new Vector3d(1, 0, 0);
        public Vector3d YAxis { get; set; } = new Vector3d(0, 1, 0);
        public Vector3d ZAxis { get; set; } = new Vector3d(0, 0, 1);

        /// <summary>
        /// The axes the block is turned from (SetXLocalDirToYAxis sets them).
        /// </summary>
        internal Vector3d[] BaseAxes { get; set; } = { new Vector3d(1, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1) };

        /// <summary>
        /// Turns the block's base axes about its x axis, then about its (turned) y axis, then
        /// about its z axis, by the degrees given.
        /// </summary>
        public void SetRotationDegreeXYZ(double x, double y, double z)
        {
            var axes = BaseAxes.ToArray();
            foreach (var (axis, degree) in new[] { (0, x), (1, y), (2, z) })
                axes = axes.Select(a => Turn(a, axes[axis], degree)).ToArray();
            (XAxis, YAxis, ZAxis) = (axes[0], axes[1], axes[2]);
        }

        /// <summary>
        /// The placement turned by the degrees about the line along its x axis through the point.
        /// </summary>
        public BlockLocation RotateAbout(double degree, Vector3d point)
        {
            var axis = XAxis;
            return new BlockLocation
            {
                Origin = point + Turn(Origin - point, axis, degree),
                XAxis = XAxis,
                YAxis = Turn(YAxis, axis, degree),
                ZAxis = Turn(ZAxis, axis, degree),
                BaseAxes = BaseAxes,
            };
        }

        /// <summary>
        /// The vector turned about the unit axis by the degrees (Rodrigues).
        /// </summary>
        static Vector3d Turn(Vector3d v, Vector3d axis, double degree)
        {
            double a = degree * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
            var k = axis.Normalize();
            return v * c + k.Cross(v) * s + k * (k.Dot(v) * (1 - c));
        }
    }

    /// <summary>
    /// The block a haunch joint lays a part's reference geometry by: its signed sizes along its
    /// local axes, its local placement, and the box it makes, at its location.
    /// </summary>
    public class PartBlockReference
    {
        public PartBlockReference(Part part)
        {
            Part = part;
        }

        public Part Part { get; }

        public BlockParameter XDim { get; } = new BlockParameter();
        public BlockParameter YDim { get; } = new BlockParameter();
        public BlockParameter ZDim { get; } = new BlockParameter();
        public BlockParameter TightenThickness { get; } = new BlockParameter();

        public BlockLocation LocalLocation { get; set; } = new BlockLocation();

        public BlockPoint Location { get; } = new BlockPoint();

        /// <summary>
        /// The box's corners about its origin (ApplyGeometry), and where they stand
        /// (UpdateConcreteLocation).
        /// </summary>
        public Vector3d[] LocalCorners { get; private set; } = new Vector3d[0];
        public Vector3d[] Corners { get; private set; } = new Vector3d[0];

        /// <summary>
        /// The block's x along the global Y axis (across the joint's plane), its y up (global Z),
        /// its z along global X.
        /// </summary>
        public void SetXLocalDirToYAxis()
        {
            LocalLocation.BaseAxes = new[] { new Vector3d(0, 1, 0), new Vector3d(0, 0, 1), new Vector3d(1, 0, 0) };
            LocalLocation.SetRotationDegreeXYZ(0, 0, 0);
        }

        public void SetSizeParameters(double x, double y, double z)
        {
            XDim.SetValue(x);
            YDim.SetValue(y);
            ZDim.SetValue(z);
        }

        public void SetLocalLocationParameters(Vector3d origin)
        {
            LocalLocation.Origin = origin;
        }

        /// <summary>
        /// The box's eight corners about its origin: each signed size along its turned axis.
        /// </summary>
        public void ApplyGeometry()
        {
            var l = LocalLocation;
            LocalCorners = (from x in new[] { 0, XDim.Value } from y in new[] { 0, YDim.Value } from z in new[] { 0, ZDim.Value } select l.XAxis * x + l.YAxis * y + l.ZAxis * z).ToArray();
        }

        /// <summary>
        /// The box's corners at the block's location.
        /// </summary>
        public void UpdateConcreteLocation()
        {
            Corners = LocalCorners.Select(c => Location.Value + c).ToArray();
        }
    }
}

namespace ZENTEZO.Structures.Connections.BlockParameters
{
    using ZENTEZO.Structures.Connections.ConnectionParts;

    /// <summary>
    /// An H section of the sample: its height, width, and the thickness of its web and flanges.
    /// </summary>
    public class HSection
    {
        public BlockParameter IProfileHeightValue { get; } = new BlockParameter();
        public BlockParameter IProfileWidthValue { get; } = new BlockParameter();
        public BlockParameter IProfileDistance { get; } = new BlockParameter();

        public static implicit operator SectionDesigner.GeometricSection(HSection section) =>
            Factory.StandardSectionLibrary.CreateIsection((float)section.IProfileHeightValue.Value, (float)section.IProfileWidthValue.Value, (float)section.IProfileDistance.Value, (float)section.IProfileDistance.Value);
    }

    /// <summary>
    /// The sample splice's sizes.
    /// </summary>
    public class SpliceParameters
    {
        public BlockParameter BottomPlateWidth { get; } = new BlockParameter();
        public BlockParameter DimBetweenframTopBottom { get; } = new BlockParameter();
        public BlockParameter FilletRadiusSmall { get; } = new BlockParameter();
        public BlockParameter EndPlateTightnerWelded2Thickness { get; } = new BlockParameter();
        public BlockParameter WeldSize { get; } = new BlockParameter();
        public BlockParameter EndPlateLength { get; } = new BlockParameter();
        public BlockParameter EndPlateDistance { get; } = new BlockParameter();
    }

    /// <summary>
    /// The sample stiffener's sizes.
    /// </summary>
    public class StiffnerParameters
    {
        public BlockParameter StiffnerHypotinesHeight { get; } = new BlockParameter();
        public BlockParameter StiffnerCatheter2Height { get; } = new BlockParameter();
    }

    /// <summary>
    /// The sample's bolts (none set).
    /// </summary>
    public class BoltsParameters
    {
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    /// <summary>
    /// A member's axis as a line from its start to its end.
    /// </summary>
    public class FrameCenterline
    {
        public FrameCenterline(Vector3d from, Vector3d to)
        {
            From = from;
            To = to;
        }

        public Vector3d From { get; }
        public Vector3d To { get; }

        /// <summary>
        /// The line's ends dropped square onto the other line (through its ends).
        /// </summary>
        public FrameCenterline GetProjectionOfSkewLine(FrameCenterline other)
        {
            var d = (other.To - other.From).Normalize();
            Vector3d onto(Vector3d p) => other.From + d * (p - other.From).Dot(d);
            return new FrameCenterline(onto(From), onto(To));
        }

        /// <summary>
        /// The line's slope: its angle to the horizontal plane.
        /// </summary>
        public LineAngle GetSizeAboutHorizontalLine()
        {
            var v = To - From;
            return new LineAngle(Math.Atan2(v.Z, Math.Sqrt(v.X * v.X + v.Y * v.Y)));
        }
    }

    /// <summary>
    /// An angle in radians and degrees.
    /// </summary>
    public struct LineAngle
    {
        public LineAngle(double radian)
        {
            Radian = radian;
        }

        public double Radian { get; }
        public double Degree => Radian * 180 / Math.PI;
    }
}

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// A haunch joint's path: from Beam1's end off the joint to Beam2's, its radius the
    /// thickness its end plate blocks take.
    /// </summary>
    public class ConnectionPath
    {
        public ConnectionPath(Vector3d from, Vector3d to, ConnectionParts.BlockParameter radius)
        {
            From = from;
            To = to;
            Radius = radius;
        }

        public Vector3d From { get; }
        public Vector3d To { get; }
        public ConnectionParts.BlockParameter Radius { get; }
        public FrameCenterline ToLine => new FrameCenterline(From, To);
    }
}
