using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.EarthQuake.ColumnBeamZone
{
    // The zone's beams on its two sides, the column's sizes and shear, and the conditions the
    // 2007 code checks the zone by.
    public partial class BeamColumnConnectionZone
    {
        /// <summary>
        /// The column's clear web height and clear width, and the shear it carries through the
        /// zone, from Calculate_2007.
        /// </summary>
        public double Hcol;
        public double Bcol;
        public double Vcol;

        private IEnumerable<SteelBeam> BeamsAtNode => Node.AllConnectionBeams().Where(b => !b.d2);

        /// <summary>
        /// The direction from the node along the beam.
        /// </summary>
        private Vector3d AwayFromNode(SteelBeam beam) => beam.NextNode(Kolon).NodeLocation - Node.NodeLocation;

        /// <summary>
        /// The beams at the node towards global −X (−Y for beams along Y), and towards +X (+Y).
        /// </summary>
        public List<SteelBeam> LeftBeamsTax => BeamsAtNode.Where(b => CalculateStripOrder(b) ? AwayFromNode(b).X < 0 : AwayFromNode(b).Y < 0).ToList();

        public List<SteelBeam> RightBeamsTax => BeamsAtNode.Where(b => CalculateStripOrder(b) ? AwayFromNode(b).X > 0 : AwayFromNode(b).Y > 0).ToList();

        /// <summary>
        /// The beam runs along global X rather than Y.
        /// </summary>
        private bool CalculateStripOrder(SteelBeam beam)
        {
            var d = beam.DirectionXY();
            return Math.Abs(d.X) >= Math.Abs(d.Y);
        }

        private bool IsLeftorRightFirstBeam(SteelBeam beam) => LeftBeamsTax.Contains(beam) || RightBeamsTax.Contains(beam);

        /// <summary>
        /// Whether the point, seen along the direction, falls within the box of the outline
        /// points.
        /// </summary>
        private bool CheckInside(Vector3d point, Vector3d[] outline, Vector3d direction)
        {
            var n = direction.Normalize();
            Vector3d flat(Vector3d p) => p - n * p.Dot(n);
            var box = outline.Select(flat).ToArray();
            var q = flat(point);
            var min = Vector3d.Minimal(box);
            var max = Vector3d.Maximal(box);
            return q.X >= min.X - 1e-9 && q.X <= max.X + 1e-9 && q.Y >= min.Y - 1e-9 && q.Y <= max.Y + 1e-9 && q.Z >= min.Z - 1e-9 && q.Z <= max.Z + 1e-9;
        }

        /// <summary>
        /// Condition 2: the moment of the zone's shear over the column's clear height against its
        /// plastic moment, V H / Mp.
        /// </summary>
        private double CalculateNC2(double vcol, double hcol, double mp) => mp == 0 ? 0 : vcol * hcol / mp;

        /// <summary>
        /// Condition 3: the bearing of the doubler plate holes (R holes of diameter Dwe in a plate
        /// tdis thick) against the beam flange area, scaled by Cv; Mpa is the moment they carry.
        /// </summary>
        private double CalculateNC3(double cv, double mpa, double bfl, double dwe, double tdis, double r, double tf)
        {
            var flange = bfl * tf;
            return flange == 0 ? 0 : cv * r * dwe * tdis / flange;
        }

        /// <summary>
        /// Condition 5: the column's slenderness, its buckling length over the radius of gyration
        /// of its I profile about the minor axis, against the limit.
        /// </summary>
        private double CalculateNC5(double bucklinglength, double kl, CrossSectionProfileWithSymmetry profile, double limit)
        {
            var area = 2 * profile.WidthLocalAxis * profile.TFlange + (profile.HeightLocalAxis - 2 * profile.TFlange) * profile.TWeb;
            var i = Math.Sqrt(profile.I2 / area);
            return Math.Max(bucklinglength, kl) / i / limit;
        }

        /// <summary>
        /// Condition 7: the column's effective length factor times its front plate thickness
        /// against the beam-column deflection parameter.
        /// </summary>
        private double CalculateNc7(double kmax, double t, double Beam_Kolon_sapmaparametresi) => kmax * t / Beam_Kolon_sapmaparametresi;

        /// <summary>
        /// Condition 9: the shear the column's plastic moments give over the zone's height (its
        /// clear height less the buckled lengths s and w) against the zone's shear, times the
        /// factor.
        /// </summary>
        private double CalculateNc9(double mp2, double mp3, double vcol, double offset, double s, double factor, double w)
        {
            var height = Hcol - w - 2 * s - offset;
            return vcol == 0 || height <= 0 ? 0 : factor * (mp2 + mp3) / height / vcol;
        }
    }
}
