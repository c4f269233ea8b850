/*
 * FrameEndSectionInfo measures the cross-section at one end of a Frame, picked by EndAxis, and
 * stores that end's center and its top, bottom, left and right extreme points. Calculate chooses
 * between two paths. Without solid cuts, it offsets the frame's drawn end point by half the
 * section depth and takes the extremes from the section's depth and width. With solid cuts, it
 * collects the cut solids plus a solid built from the section outline, picks one, and projects
 * that solid's vertices onto the frame's dz and dy directions. Both paths set the extreme
 * positions before calling calculatewebheight, which measures against them.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.SolidL;
using System;
using System.Collections.Generic;
using System.Linq;
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class FrameEndSectionInfo : AutoSavable
    {
        /// <summary>
        /// Only the owning frame and the flag are stored; endAxis, center and all positions keep
        /// default values until they are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public FrameEndSectionInfo(Frame frame, bool isstart)
        {
            this.Frame = frame;
            this.IsStart = isstart;
        }


        /// <summary>
        /// Used by Combine, which fills fields directly and leaves Frame unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private FrameEndSectionInfo()
        { }

        public FrameEndAxis EndAxis
        {
            get => endAxis;
            set => endAxis = value;
        }

        public Vector3d Center
        {
            get => center;
            set => center = value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void Calculate()
        {
            // A null Cuts list, or one with no CutSolid entries, takes the non-solid path; one or
            // more CutSolid entries take the solid path.
            if (this.Frame.Cuts == null || !this.Frame.Cuts.OfType<CutSolid>().Any())
                Calculate_nonsolid();
            else
                Calculate_solid();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private CutSolid[] GetSolidCuts()
        {
            // Only the frame's solid cuts take part, and other cut kinds are ignored.
            var cutters = Frame.Cuts.OfType<CutSolid>().ToArray();
            return cutters;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void Calculate_nonsolid()
        {
            // Starts from DrawStart for the Start end and from DrawEnd otherwise, so any end axis
            // other than Start is handled as End.
            this.Center = this.endAxis == FrameEndAxis.Start ? Frame.DrawStart : Frame.DrawEnd;
            var zdir = Frame.dz;
            SectionContainer section;
            if (this.endAxis == FrameEndAxis.Start)
            {
                var dz = Frame.GetSectionProfileAt(0, out section);
                // At the Start end, the center moves half the section depth against dz plus the
                // offset returned by GetSectionProfileAt at position 0, combined with
                // SectionAlignment. The End branch uses +dz and the profile at FrameLenght.
                this.Center += SectionAlignment * (-zdir * section.SectionModel.Depth * 0.5 + dz);
            }
            else
            {
                var dz = Frame.GetSectionProfileAt(FrameLenght, out section);
                this.Center += SectionAlignment * (zdir * section.SectionModel.Depth * 0.5 + dz);
            }
            // The extremes sit half the section depth above and below the center along dz, and
            // half the width to each side along dy. For example, depth 0.4 and width 0.2 put Top
            // 0.2 and Right 0.1 from Center.
            this.TopPosition = Center + zdir * section.SectionModel.Depth * 0.5;
            this.BottomPosition = Center - zdir * section.SectionModel.Depth * 0.5;
            this.RightPosition = Center + Frame.dy * section.SectionModel.Width * 0.5;
            this.LeftPosition = Center - Frame.dy * section.SectionModel.Width * 0.5;
            calculatewebheight(section, Center, endAxis, out var toph, out var bottomh, out var topwebposition, out var bottomwebposition);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void Calculate_solid()
        {
            var section = Frame.SectionContainer;
            var cutters = GetSolidCuts();
            // For the End end the cutter order is reversed, which changes which surface wins a tie
            // in the selection below.
            if (endAxis == FrameEndAxis.End) cutters = cutters.AsEnumerable().Reverse().ToArray();
            List<Solid> surfaces = new List<Solid>();
            for (int i = 0; i < cutters.Length; i++)
            {
                surfaces.AddRange(cutters[i].GetCutSolid(new ZENTEZO.Structures.Models.ModelSolidOption()));
            }
            // The section-outline solid is always appended last, so the list always holds at least
            // one candidate.
            surfaces.Add(CreateSectionSurfaces(section, endAxis, Frame.DrawStart));
            double maxdist = double.MinValue;
            int ind = -1;
            for (int i = 0; i < surfaces.Count; i++)
            {
                Solid surface = surfaces[i];
                // Each vertex contributes its Normal scaled by the dot product of that Normal with
                // the unit direction from DrawStart to the vertex Start. The Length of
                // Vector3d.Maximal over these is the surface's score, and the strict > keeps the
                // first surface on ties.
                double max = Vector3d.Maximal(Vertexes(surface).Select(x => x.Normal * Vector3d.Dot(x.Normal, (x.Start - Frame.DrawStart).GetUnitVector())).ToArray()).Length;
                if (max > maxdist)
                {
                    maxdist = max;
                    ind = i;
                }
            }
            var nearestsurface = surfaces[ind];
            // Each extreme is a point on the line from DrawStart along the given direction, at the
            // largest projection of any vertex of the chosen surface. Here LeftPosition takes the
            // +dy extreme and RightPosition the -dy extreme.
            this.TopPosition = find_max_distancepoints(nearestsurface, Frame.dz, Frame.DrawStart);
            this.BottomPosition = find_max_distancepoints(nearestsurface, -Frame.dz, Frame.DrawStart);
            this.LeftPosition = find_max_distancepoints(nearestsurface, Frame.dy, Frame.DrawStart);
            this.RightPosition = find_max_distancepoints(nearestsurface, -Frame.dy, Frame.DrawStart);
            var halfdist = (TopPosition - BottomPosition) * 0.5;
            var distl = find_max_distancepoints(nearestsurface, Frame.dy, Frame.DrawStart) - find_max_distancepoints(nearestsurface, -Frame.dy, Frame.DrawStart);
            // The new center is BottomPosition plus half the top-bottom span plus half the +dy/-dy
            // span. For example, Top at +0.3 and Bottom at -0.1 along dz, with ±0.15 along dy,
            // give DrawStart + 0.1·dz + 0.15·dy.
            var newcenter = BottomPosition + distl * 0.5 + halfdist;
            this.Center = newcenter;
            calculatewebheight(Frame.SectionContainer, Center, endAxis, out var toph, out var bottomh, out var topwebposition, out var bottomwebposition);


        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public FrameEndSectionInfo Combine(FrameEndSectionInfo[] others)
        {

            // The result copies this end's center and end axis and takes centerAlignment from the
            // frame's current SectionAlignment; its Frame and positions stay unset.
            FrameEndSectionInfo result = new FrameEndSectionInfo();
            result.center = center;
            result.centerAlignment = Frame.SectionAlignment;
            result.endAxis = endAxis;
            return result;
        }


        #region ends
        FrameEndAxis endAxis;
        Vector3d center;

        public Vector3d TopPosition
        {
            get; private set;
        }
        public Vector3d BottomPosition
        {
            get; private set;
        }

        public Vector3d TopWebPosition
        {
            get; private set;
        }
        public Vector3d BottomWebPosition
        {
            get; private set;
        }
        public Vector3d LeftPosition
        {
            get; private set;
        }
        public Vector3d RightPosition
        {
            get; private set;
        }


        /// <summary>
        /// Each total adds two parts; for example, Top_H 0.25 and Bottom_H 0.15 give Height 0.4.
        /// </summary>
        public double HeightWeb => Top_Web_H + Bottom_Web_H;
        public double Height => Top_H + Bottom_H;
        public double Width => Left_W + Right_W;

        public double Top_H
        {
            get; private set;
        }
        public double Bottom_H
        {
            get; private set;
        }
        public double Right_W
        {
            get; private set;
        }

        public double Left_W
        {
            get; private set;
        }

        public double Top_Web_H
        {
            get; private set;
        }
        public double Bottom_Web_H
        {
            get; private set;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void calculatewebheight(SectionContainer section, Vector3d center, FrameEndAxis endaxis, out double toph, out double bottomh, out Vector3d webtopposition, out Vector3d webbottomposition)
        {
            // Only outline points with X at least half of Width minus WebThickness count, e.g.
            // Width 0.2 and WebThickness 0.01 give 0.095. At the Start end a point maps to center
            // + X·dy + Y·dz for the maximum and center − X·dy + Y·dz for the minimum, and the End
            // end swaps the sign of X in both.
            var webmax = Vector3d.Maximal(section.SectionModel.Points.Where(j => j.X >= (section.SectionModel.Width - section.SectionModel.WebThickness) * 0.5)
                                       .Select(j => endaxis == FrameEndAxis.Start ? center + j.X * Frame.dy + j.Y * Frame.dz : center - j.X * Frame.dy + j.Y * Frame.dz).ToArray());
            var webmin = Vector3d.Minimal(section.SectionModel.Points.Where(j => j.X >= (section.SectionModel.Width - section.SectionModel.WebThickness) * 0.5)
                                          .Select(j => endaxis == FrameEndAxis.Start ? center - j.X * Frame.dy + j.Y * Frame.dz : center + j.X * Frame.dy + j.Y * Frame.dz).ToArray());
            // The web ends are pushed past those extremes along dz by the top and bottom flange
            // thickness, combined with SectionAlignment.
            webtopposition = webmax + Frame.SectionAlignment * Frame.dz * section.SectionModel.TopFlangeThickness;
            webbottomposition = webmin - Frame.SectionAlignment * Frame.dz * section.SectionModel.BottomFlangeThickness;
            // toph and bottomh are the R of the gap between the end's TopPosition or
            // BottomPosition and the web ends, so both positions must be set before this runs, as
            // both Calculate paths do.
            toph = (TopPosition - webtopposition).R;
            bottomh = (BottomPosition - webbottomposition).R;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private Solid CreateSectionSurfaces(SectionContainer section, FrameEndAxis endaxis, Vector3d center)
        {
            // createpoints_from2d uses only the unit directions of these vectors, so the size of
            // the alignment components doesn't scale the outline.
            var dz = -Frame.dz * Frame.SectionAlignment.Z;
            var dy = Frame.dy * Frame.SectionAlignment.Y;

            var points2d = section.SectionModel.Points;
            var points3d = createpoints_from2d(center, dy, dz, points2d);
            // For n outline points there are 3n face entries and 6n index slots; for example, n =
            // 4 gives 12 counts and 24 indices.
            ushort[] faceVertexCounts = new ushort[points3d.Length + points3d.Length * 2];
            ushort[] faceVertexIndices = new ushort[points3d.Length * 2 * 3];

            for (int k = 0; k < faceVertexCounts.Length; ++k)
            {
                // Every entry except the last two is a triangle; the last two are set to n-sided
                // faces after the loop.
                if (k < faceVertexCounts.Length - 2) faceVertexCounts[k] = 3;


            }
            for (int k = 0; k < faceVertexIndices.Length; k += 3)
            {
                int ti = k / 3;
                int fli = ti < points3d.Length ? ti : ti - points3d.Length;
                // The End branch swaps the second and third index of each triangle, reversing its
                // winding compared with Start.
                if (endaxis == FrameEndAxis.Start)
                {
                    faceVertexIndices[k] = (ushort)((fli) % points3d.Length);
                    faceVertexIndices[k + 1] = (ushort)((fli + 1) % points3d.Length);
                    faceVertexIndices[k + 2] = (ushort)((ti < 2 * fli) ? fli + points3d.Length + 1 : fli + points3d.Length);
                }
                else
                {
                    faceVertexIndices[k] = (ushort)((fli) % points3d.Length);
                    faceVertexIndices[k + 1] = (ushort)((ti < 2 * fli) ? fli + points3d.Length : fli + points3d.Length + 1);
                    faceVertexIndices[k + 2] = (ushort)((fli + 1) % points3d.Length);
                }
            }
            faceVertexCounts[faceVertexCounts.Length - 2] = (ushort)points3d.Length;
            faceVertexCounts[faceVertexCounts.Length - 1] = (ushort)points3d.Length;

            int currenI = faceVertexIndices.Length - points3d.Length * 2;

            // This runs after the triangle loop, so it overwrites the last 2n index slots with 0
            // through 2n-1 in order, for the two n-sided faces.
            for (int i = 0; i < points3d.Length * 2; i++)
            {

                faceVertexIndices[currenI + i] = (ushort)(i < points3d.Length ? (i) % points3d.Length : i);
            }
            var svvv = CreateSolid(points3d, faceVertexCounts, faceVertexIndices);

            return svvv;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private Vector3d[] createpoints_from2d(Vector3d center, Vector3d v1, Vector3d v2, Vector2d[] points)
        {
            // Each 2D point (x, y) becomes center + unit(v1)·x + unit(v2)·y. For example, center
            // at the origin, v1 (0,2,0), v2 (0,0,-3) and point (1,2) give (0,1,-2).
            var vert = points.Select(x => center + v1.GetUnitVector() * x.X + v2.GetUnitVector() * x.Y);
            return vert.ToArray();

        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Vector3d find_max_distancepoints(Solid surface, Vector3d dir, Vector3d center) =>
            center + dir.GetUnitVector() * Vertexes(surface).Max(x => Vector3d.Dot(dir.GetUnitVector(), x.Start - center));

        #endregion
    }
}
