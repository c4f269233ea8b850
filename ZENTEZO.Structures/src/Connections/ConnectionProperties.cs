using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// The kinds of connection a linker made at a point can make.
    /// </summary>
    public enum ConnectionTypes
    {
        Gusset,
        Welded,
        PipeTower,
        StructuralConnections_PlateEndSnug,
    }

    /// <summary>
    /// How a part is fixed to a member.
    /// </summary>
    public enum FixingMethods
    {
        Weld,
        ShearBolt,
    }

    /// <summary>
    /// The property set of a connection kind: which plates, sides, web and top parts it makes.
    /// </summary>
    public class ConnectionProperties
    {
        public ConnectionProperties(ConnectionTypes type)
        {
            Type = type;
        }

        public ConnectionTypes Type { get; }

        public PlateConnectionProperties PlateProperties { get; } = new PlateConnectionProperties();

        public SideConnectionProperties SideConnectionProperties { get; } = new SideConnectionProperties();

        public WebConnectionProperties WebConnectionProperties { get; } = new WebConnectionProperties();

        public TopConnectionProperties TopConnectionProperties { get; } = new TopConnectionProperties();

        public bool CreatePlateTop { get; set; } = true;
    }

    public class PlateConnectionProperties
    {
        public bool CreatePlate { get; set; } = true;
    }

    public class SideConnectionProperties
    {
        public bool CreateSide { get; set; } = true;
    }

    public class WebConnectionProperties
    {
        public bool CreateWeb { get; set; } = true;
    }

    public class TopConnectionProperties
    {
        public FixingMethods FixingMethodFirst { get; set; }

        public FixingMethods FixingMethodSecond { get; set; }
    }

    /// <summary>
    /// The properties of a pipe tower joint.
    /// </summary>
    public class PipeTowerProperties : ConnectionProperties
    {
        public PipeTowerProperties() : base(ConnectionTypes.PipeTower)
        {
        }
    }

    /// <summary>
    /// A connection made from a linker (its frames, the last the main one) and the linker's properties.
    /// </summary>
    public class StructuralConnections : Connection
    {
        public StructuralConnections(ConnectionTypeLinker linker, ConnectionProperties properties)
        {
            Properties = properties;
            Base = linker.Frames.Last();
            ConnectionFrame = linker.Frames.Take(linker.Frames.Length - 1).ToArray();
            conn = new ConnectionAxisFrame(linker.Point, Base.Axis);
        }

        public ConnectionProperties Properties { get; }

        public ConnectionAxisFrame conn;
    }

    /// <summary>
    /// A pipe tower joint of a member onto the main member (the linker's last frame).
    /// </summary>
    public class PipeTowerConnection : StructuralConnections
    {
        public PipeTowerConnection(ConnectionTypeLinker linker, PipeTowerProperties properties) : base(linker, properties)
        {
        }
    }

    /// <summary>
    /// The work frame of a connection: its origin and its 2 axis (the main member's axes at first).
    /// </summary>
    public class ConnectionAxisFrame
    {
        public ConnectionAxisFrame(Vector3d origin, FrameAxis axis)
        {
            Origin = origin;
            FrameByAxis2 = new ConnectionAxis(axis.axis1_Forward, axis.axis2_Up);
        }

        public Vector3d Origin { get; }

        public ConnectionAxis FrameByAxis2 { get; }
    }

    /// <summary>
    /// A frame given by its 1 axis and its 2 axis.
    /// </summary>
    public class ConnectionAxis
    {
        public ConnectionAxis(Vector3d axis1, Vector3d axis2)
        {
            Axis1 = axis1;
            Axis2 = axis2;
        }

        public Vector3d Axis1 { get; private set; }

        public Vector3d Axis2 { get; private set; }

        /// <summary>
        /// Turns the 2 axis onto the given axis (no turn where none is given).
        /// </summary>
        public void RotateByVector(MemberAxis axis)
        {
            if (axis != null)
                Axis2 = axis.DirectionDouble;
        }
    }
}

namespace ZENTEZO.Graphics.Model
{
    /// <summary>
    /// The camera of the model view that connections are built in (none without a view).
    /// </summary>
    public static class CameraInfo
    {
        public static object Camera { get; set; }
    }
}
