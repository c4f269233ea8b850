using System;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // The haunch's plates laid out: the triangular gusset (the haunch's web) and the plate along
    // its sloping edge (the haunch's flange).
    public partial class PartGussetTriangle
    {
        /// <summary>
        /// Stands the gusset in the beam's web plane, over (top) or under its flange, where the
        /// beam's end meets the column: at the beam's end, or at the column's face when the
        /// end lies inside the column (atface; face further along, past the plates on the face).
        /// Its corner is on the flange's outer face, Working_Length runs along the beam, Height
        /// away from it.
        /// </summary>
        public void LayAtBeamEnd(Frame beam, Frame column, bool top, bool atface = false, double face = 0)
        {
            IsTop = top;
            IsAtStart = column.DistanceToAxis(beam.DrawStart) <= column.DistanceToAxis(beam.DrawEnd);
            var end = IsAtStart ? beam.DrawStart : beam.DrawEnd;
            MainDirection = IsAtStart ? beam.DirectionX : -beam.DirectionX;
            TopDirection = top ? beam.DirectionZ : -beam.DirectionZ;
            Normal = MainDirection.Cross(TopDirection).Normalize();
            if (atface)
            {
                // How far the corner stands from the column's axis square to it, against half the
                // column's depth (taken along the beam, even a sloping one).
                var axis = column.DirectionX;
                var n = (MainDirection - axis * MainDirection.Dot(axis)).Normalize();
                var s = (end + TopDirection * (beam.Height / 2) - column.DrawStart).Dot(n);
                end += MainDirection * Math.Max(0, (column.FaceDistance(n) + face - s) / MainDirection.Dot(n));
            }
            // Its edge on the face runs along the column (under a sloping beam too).
            Lean = atface ? column.DirectionX.Dot(MainDirection) / column.DirectionX.Dot(TopDirection) : 0;
            Position = end + TopDirection * (beam.Height / 2);
        }

        /// <summary>
        /// The gusset and the plate along its sloping edge laid out as a haunch of the beam
        /// (LayAtBeamEnd): the gusset as thick as the beam's web, the plate as thick and as wide
        /// as its flange; a gusset of no size yet is as long and as high as the beam is deep.
        /// </summary>
        public void LayHaunch(PartGussetTriangleBottom plate, Frame beam, Frame column, bool top, bool atface, double face = 0)
        {
            foreach (var part in new PartGusset[] { this, plate })
                if (part.ElementFrame == null)
                {
                    part.ElementFrame = beam;
                    part.Frames.Add(beam);
                    part.Kesilen = column;
                }
            if (Height <= 0 || Working_Length <= 0)
                Height = Working_Length = WorkingLint = beam.Height;
            Thickness = (float)beam.Section.tw;
            LayAtBeamEnd(beam, column, top, atface, face);
            plate.Thickness = (float)beam.Section.tf;
            plate.Web = this;
            plate.Width = beam.Width;
        }

        /// <summary>
        /// The triangle in its axes: its corner at Position, Working_Length along MainDirection,
        /// Height along TopDirection (its edge there Lean along MainDirection for each unit up);
        /// the corner cut by Offset (the snipe over the flange's weld).
        /// </summary>
        public Vector2d[] Outline()
        {
            if (Offset.X > 0 && Offset.Y > 0)
                return new[] { new Vector2d(Offset.X, 0), new Vector2d(Working_Length, 0), new Vector2d(Lean * Height, Height), new Vector2d(Lean * Offset.Y, Offset.Y) };
            return new[] { new Vector2d(0, 0), new Vector2d(Working_Length, 0), new Vector2d(Lean * Height, Height) };
        }

        protected override void CreateInner()
        {
            if (Working_Length > 0 && Height > 0 && MainDirection.Length > 0)
                SetPlatePoints(Outline());
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }

        /// <summary>
        /// How far along MainDirection the triangle's edge on the column's face runs for each
        /// unit along TopDirection (0 when square to the beam; a sloping beam's edge stands along
        /// the column).
        /// </summary>
        public double Lean { get; set; }
    }

    public partial class PartGussetTriangleBottom
    {
        /// <summary>
        /// The gusset whose sloping edge the plate covers.
        /// </summary>
        public PartGussetTriangle Web { get; set; }

        /// <summary>
        /// The plate's size across the gusset (the beam's flange width).
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// The plate along its gusset's sloping edge, from the edge's end on the beam to its end
        /// on the column, Width across, its back face on the edge.
        /// </summary>
        protected override void CreateInner()
        {
            if (Web == null || Web.Working_Length <= 0 || Web.Height <= 0 || Width <= 0)
                return;
            double l = Web.Working_Length - Web.Lean * Web.Height, h = Web.Height, slope = Math.Sqrt(l * l + h * h);
            Vector3d a = Web.MainDirection, b = Web.TopDirection;
            MainDirection = (b * h - a * l) / slope;
            Normal = (a * h + b * l) / slope;
            TopDirection = Normal.Cross(MainDirection).Normalize();
            Height = h;
            Position = Web.Position + (a * (Web.Working_Length + Web.Lean * h) + b * h) / 2 + Normal * (Thickness / 2);
            SetPlatePoints(new Vector2d(-slope / 2, -Width / 2), new Vector2d(slope / 2, -Width / 2), new Vector2d(slope / 2, Width / 2), new Vector2d(-slope / 2, Width / 2));
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }
    }
}
