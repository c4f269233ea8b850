using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Members the angle connections use on their bolts.
    public partial class BoltFrameAngel
    {
        /// <summary>
        /// True for the bolts of the left angle; true for the bolts through the web leg.
        /// </summary>
        public bool IsLeftClipAngle { get; set; }

        public bool IsWebFlange { get; set; }

        public void SetClipAngle(bool IsLeft, bool webflange = false)
        {
            IsLeftClipAngle = IsLeft;
            IsWebFlange = webflange;
        }
    
        /// <summary>
        /// Bolts of the given connection at the point, in the plane, of the named bolt (on one
        /// or both angle legs).
        /// </summary>
        public BoltFrameAngel(DetailBase connection, bool bothlegs, CoreApi.FuncLib.Plane plane, Point3d point, string boltname) : this()
        {
            ParentConnection = connection;
            BothLegs = bothlegs;
            BoltPlane = plane;
            BoltPoint = point;
            BoltName = boltname;
        }

        public bool BothLegs { get; set; }
        public CoreApi.FuncLib.Plane BoltPlane { get; set; }
        public Point3d BoltPoint { get; set; }
        public string BoltName { get; set; }

        /// <summary>
        /// Angle of the bolts' axis to the XY plane, in radians.
        /// </summary>
        public double AngelOfXyPlane { get; private set; }

        public void SetAngelOfXyPlane(double angle)
        {
            AngelOfXyPlane = angle;
        }

        /// <summary>
        /// The frame the first bolt row goes through.
        /// </summary>
        public Frame FirstModelFrames { get; set; }

        public double VerticalTopDistance2 { get; set; }

        /// <summary>
        /// The bolt positions, row by row.
        /// </summary>
        public List<BoltPositionInfo> Positions { get; } = new List<BoltPositionInfo>();

        /// <summary>
        /// The two angles the bolts go through (the first one, then the second).
        /// </summary>
        public PartAngleAsık FirstAngle { get; private set; }
        public PartAngleAsık SecondAngle { get; private set; }

        public void SetperfactSettings(PartAngleAsık first, PartAngleAsık second)
        {
            FirstAngle = first;
            SecondAngle = second;
            Positions.Clear();
            for (int i = 0; i < Countrow1 + Countrow2; i++)
                Positions.Add(new BoltPositionInfo());
        }
    }

    /// <summary>
    /// One bolt position of a bolt group.
    /// </summary>
    public class BoltPositionInfo
    {
        /// <summary>
        /// Whether the position is listed in the reports.
        /// </summary>
        public bool HasReport { get; set; } = true;
    }
}
