using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public abstract partial class ConnectionBeamToColumnMidBase
    {
        /// <summary>
        /// The column the beams are connected to, and the connected beams; setting them makes
        /// them the members the connection joins.
        /// </summary>
        public Frame ParentColumn { get => parentColumn; set { parentColumn = value; SetMembers(); } }

        public Frame[] ParentBeams { get => parentBeams; set { parentBeams = value ?? new Frame[0]; SetMembers(); } }

        private Frame parentColumn;
        private Frame[] parentBeams = new Frame[0];

        private void SetMembers() => SetConnectionStructureElements(new[] { parentColumn }.Concat(parentBeams).ToArray());
    }
}
