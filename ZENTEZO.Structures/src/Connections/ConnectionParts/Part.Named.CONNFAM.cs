using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;
using static ZENTEZO.Structures.Connections.Utility;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Named parts of the column-beam connections: a part made on a member, referenced to a side
    // of its section, with its location and numbered welds.
    public abstract partial class Part
    {
        /// <summary>
        /// Name the part is made under, the member it is made on, and the side of the member's
        /// section it is referenced to.
        /// </summary>
        public string PartName { get; set; }

        public Frame ReferenceFrame { get; set; }

        public ReferanceSide ReferenceSide { get; set; }

        /// <summary>
        /// Plane the part is laid on, when it is not the face of its reference side.
        /// </summary>
        public Graphics.PlaneD? NewPlane { get; set; }

        protected void SetNamed(string name, Frame frame, ReferanceSide side)
        {
            PartName = name;
            ReferenceFrame = frame;
            ReferenceSide = side;
        }

        /// <summary>
        /// The steel of a part that has none of its own: that of the member it is on (else of its
        /// connection's base member), else the structure's default steel.
        /// </summary>
        protected Materials.FrameSteelMaterial SteelOfMember(Frame frame)
        {
            frame = frame ?? (ParentConnection as Connection)?.Base;
            return frame?.Material as Materials.FrameSteelMaterial ?? (Structure != null ? DefaultMaterials.defaultsteelmaterial : null);
        }

        /// <summary>
        /// True when the member meets the connection's other members with its start (its start
        /// is the nearer of its ends to them).
        /// </summary>
        protected bool IsConnectedAtStart(Frame frame)
        {
            var others = ParentConnection?.ConnectionStructureElements.OfType<Frame>().Where(x => x != frame).ToArray() ?? new Frame[0];
            if (others.Length == 0)
                return false;
            return others.Min(x => x.DistanceToAxis(frame.DrawStart)) < others.Min(x => x.DistanceToAxis(frame.DrawEnd));
        }

        /// <summary>
        /// The point of the member's axis the connection stands at: its connected end, or, where
        /// the member runs on through the joint (an end of another member on its axis, within 10,
        /// more than 10 in from its ends: a secondary beam framing into a girder's span), the
        /// point of its axis there.
        /// </summary>
        protected Graphics.Vector3d JointOn(Frame frame)
        {
            var length = frame.DrawStart.DistanceTo(frame.DrawEnd);
            var along = ParentConnection?.ConnectionStructureElements.OfType<Frame>().Where(x => x != frame).SelectMany(x => new[] { x.DrawStart, x.DrawEnd })
                .Where(p => frame.DistanceToAxis(p) <= 10).Select(p => (p - frame.DrawStart).Dot(frame.DirectionX)).Where(t => t > 10 && t < length - 10).ToArray() ?? new double[0];
            return along.Length > 0 ? frame.DrawStart + frame.DirectionX * along[0] : IsConnectedAtStart(frame) ? frame.DrawStart : frame.DrawEnd;
        }

        /// <summary>
        /// The parts this part is made of (the pin of a flange bolt, ...).
        /// </summary>
        public List<Part> SubParts { get; } = new List<Part>();

        /// <summary>
        /// Makes the part one of this part's parts, in its connection; created at once when
        /// create is set.
        /// </summary>
        public void Add(Part part, bool create)
        {
            SubParts.Add(part);
            part.ParentConnection = ParentConnection;
            if (create)
                part.Create();
        }

        /// <summary>
        /// Creates the part, and its own parts with it when createsubparts is set.
        /// </summary>
        public void Create(bool createsubparts)
        {
            Create();
            if (createsubparts)
                foreach (var part in SubParts)
                    part.Create();
        }

        /// <summary>
        /// Location of the part relative to its member.
        /// </summary>
        public Base.Point3d Location { get; set; }

        private readonly Dictionary<int, PartWeldSetting> weldsettings = new Dictionary<int, PartWeldSetting>();

        private PartWeldSetting weldsetting(int number)
        {
            if (!weldsettings.TryGetValue(number, out var w))
                weldsettings[number] = w = new PartWeldSetting();
            return w;
        }

        /// <summary>
        /// The part's welds by edge (first digit) and member face (second digit).
        /// </summary>
        public PartWeldSetting Weld11 => weldsetting(11);
        public PartWeldSetting Weld12 => weldsetting(12);
        public PartWeldSetting Weld13 => weldsetting(13);
        public PartWeldSetting Weld14 => weldsetting(14);
        public PartWeldSetting Weld21 => weldsetting(21);
        public PartWeldSetting Weld22 => weldsetting(22);
        public PartWeldSetting Weld23 => weldsetting(23);
        public PartWeldSetting Weld31 => weldsetting(31);
        public PartWeldSetting Weld33 => weldsetting(33);
        public PartWeldSetting Weld41 => weldsetting(41);
        public PartWeldSetting Weld42 => weldsetting(42);
        public PartWeldSetting Weld43 => weldsetting(43);

        /// <summary>
        /// The part welded to the member it is made on, when one of its welds is laid; else null.
        /// </summary>
        internal Connectors.Welds.Weld CreateSettingWeld()
        {
            if (ReferenceFrame == null || !(this is Models.IContainModel part) || !weldsettings.Values.Any(w => w.IsSet))
                return null;
            return new Connectors.Welds.Weld(ReferenceFrame, part) { FilletSizeValue = weldsettings.Values.Max(w => w.Size) };
        }

        /// <summary>
        /// The welds of edge 4 on face 3 at its right and left ends.
        /// </summary>
        public PartWeldSetting Weld43R => weldsetting(431);
        public PartWeldSetting Weld43L => weldsetting(432);
    }
}
