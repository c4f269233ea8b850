using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.StructureElements.Walls
{
    public partial class Door
    {
        /// <summary>
        /// The layers of the opening (frames, leaves), in groups.
        /// </summary>
        public List<List<OpeningLayer>> Layercollections = new List<List<OpeningLayer>>();

        /// <summary>
        /// The points of the wall the opening sits on: its two ends.
        /// </summary>
        public Vector3d[] _parentPoint => new[] { P1, P2 };

        /// <summary>
        /// A sample opening (cut into the wall, without layers).
        /// </summary>
        public bool IsSample { get; set; }

        /// <summary>
        /// The opening's drawing solids, filled: what it cuts from the element it is in.
        /// </summary>
        public Solid[] CreateTechDrawingSolid() => GetTechDrawingSolid(Namings.DrawingSolidOption.FillOpenings);

        /// <summary>
        /// The door's body: its outline through its wall, as thick as the wall (its host gives it
        /// its thickness), half on either side of the wall's line.
        /// </summary>
        internal override Solid[] GetTechDrawingSolidInner(Namings.DrawingSolidOption drawoption)
        {
            return new[] { new Solid(Wires[0].GetPoints(Normal * -_thicknes / 2), Normal, _thicknes) };
        }

        internal override SolidBrep[] GetBrepSolidInner(Namings.DrawingSolidOption drawoption)
        {
            return GetTechDrawingSolidInner(drawoption).Select(ToBrep).ToArray();
        }
    }

    /// <summary>
    /// One layer of an opening: where it stands and its solid.
    /// </summary>
    public class OpeningLayer
    {
        public Vector3d Origin;
        public SolidBrep Solid;
    }
}
