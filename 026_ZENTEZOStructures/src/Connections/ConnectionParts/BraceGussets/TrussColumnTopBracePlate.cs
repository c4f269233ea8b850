using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements;
using System.Collections.Generic;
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
            // meet there): the outline is cut square to the chord at either end it runs past.
            var points = PlatePoints.ToList();
            var ends = new[] { (Chord1.DrawStart - Position).Dot(MainDirection), (Chord1.DrawEnd - Position).Dot(MainDirection) };
            foreach (var (x, w) in new[] { (ends.Min(), 1), (ends.Max(), -1) })
            {
                var cut = new List<Vector2d>();
                for (int i = 0; i < points.Count; i++)
                {
                    Vector2d p = points[i], q = points[(i + 1) % points.Count];
                    double sp = (p.X - x) * w, sq = (q.X - x) * w;
                    if (sp >= 0)
                        cut.Add(p);
                    if (sp * sq < 0)
                        cut.Add(p + (q - p) * (sp / (sp - sq)));
                }
                points = cut;
            }
            SetPlatePoints(points.ToArray());
        }

        public override ConnectionElement CreateCopy()
        {
            TrussColumnTopBracePlate newsec = new TrussColumnTopBracePlate();
            newsec.CopyFrom(this);
            return newsec;
        }

    }
}
