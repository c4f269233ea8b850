using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    /// <summary>
    /// Brace gusset at a truss column top, tied to a TrussBottomPlate end plate.
    /// </summary>
    public partial class TrussColumnTopBracePlate : BraceGusset
    {
        internal TrussColumnTopBracePlate() : base() { }

        /// <summary>
        /// The brace plate on the truss's chord round its sub frames, tied to the truss's bottom
        /// plate.
        /// </summary>
        public TrussColumnTopBracePlate(Frame chord, Frame[] subframes, TrussBottomPlate plate) : base(subframes[0], chord)
        {
            asal = subframes;
            EndPlate = plate;
        }

        /// <summary>
        /// Returns the end plate's own dependants followed by the end plate itself, so it is listed
        /// after the elements it depends on. EndPlate must be set first, or the call throws.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            var d = this.EndPlate.GetDependedElements().ToList();
            d.Add(this.EndPlate);
            return d.ToArray();
        }

        public TrussBottomPlate EndPlate { get; set; }



        /// <summary>
        /// Default end offset of the frame is 8.
        /// </summary>
        public float FrameEndOfset { get; set; } = 8.0f;


        /// <summary>
        /// The brace gusset's outline on its chord (made only on one: BraceGusset.CreateInner).
        /// </summary>
        protected override void CreatePlatePoints()
        {
            base.CreatePlatePoints();
            // The plate ends where its chord does, at the column's axis (the two trusses' plates
            // meet there): the outline is cut square to the chord at both its ends.
            var ends = new[] { Chord1.DrawStart - Position, Chord1.DrawEnd - Position }.OrderBy(t => t.Dot(MainDirection)).ToArray();
            SplitLineforPlatePolygon(ends[0], ends[0] + TopDirection, out _, out var after);
            SetPlatePoints(after);
            SplitLineforPlatePolygon(ends[1], ends[1] + TopDirection, out var before, out _);
            SetPlatePoints(before);
        }

        public override ConnectionElement CreateCopy()
        {
            TrussColumnTopBracePlate newsec = new TrussColumnTopBracePlate();
            newsec.CopyFrom(this);
            return newsec;
        }

    }
}
