using System;
using System.Linq;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // The storey and principal-axis shares the earthquake codes read of a member.
    public partial class Frame
    {
        /// <summary>
        /// The member's storey: its joints', else the structure's storey at its upper end.
        /// </summary>
        public Story Story => GetStory() ?? StructureParent?.AksSystem.Stories?.FirstOrDefault(s => Math.Abs(s.StoryHeight - Math.Max(StartPoint.Z, EndPoint.Z)) < 1);

        /// <summary>
        /// The share of the member's length along the principal X (and Y) axis.
        /// </summary>
        public float FromAsalX => Length > 0 ? (float)(Math.Abs(EndPoint.X - StartPoint.X) / Length) : 0;

        public float FromAsalY => Length > 0 ? (float)(Math.Abs(EndPoint.Y - StartPoint.Y) / Length) : 0;
    }
}
