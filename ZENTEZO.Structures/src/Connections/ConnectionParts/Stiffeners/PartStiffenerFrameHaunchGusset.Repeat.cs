/*
 * Builds a stiffener on a bottom triangle gusset as a meshed plate. CreateInner makes a
 * "Stiffener" cross-section from the thicker of ThicknessTop and ThicknessBottom. It takes two
 * plane lines from Stiffeners_fun for the first gusset, the Orientation and the dock, trims them
 * at their meeting point through EvaluateLengths, and rounds the corner with a fillet along the
 * frame's directrix. Four points then form a closed outline in Points, which is held only across
 * CreateMesh and cleared after it.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public class PartStiffenerFrameHaunchGusset : PartStiffener
    {
        public PartStiffenerFrameHaunchGusset() : base() { }
        public PartStiffenerFrameHaunchGusset(Frame frame, PartGussetTriangleBottom gusset, StiffenerDock dock) : base(frame, dock)
            {
            Gusset = gusset;
        }
        /// <summary>
        /// Both constructors pass the frame and dock to the base; this one also keeps a second
        /// gusset.
        /// </summary>
        public PartStiffenerFrameHaunchGusset(Frame frame, PartGussetTriangleBottom gusset, PartGussetTriangleBottom gusset2, StiffenerDock dock) : base(frame, dock)
        {
            Gusset = gusset;
            Gusset2 = gusset2;
        }

        protected override void CreateInner()
        {
           
            var mats = new PreConnectionMateriaClassType();
            mats.ClassName = "Stiffener";
            mats.Material = Thickness.Material;
            // Ties go to ThicknessTop; a top of 12 and a bottom of 10 give a section 12 thick.
            if (ThicknessTop >= ThicknessBottom)
            {
                mats.Thickness = ThicknessTop;
            }
            else 
            {
                mats.Thickness = ThicknessBottom;
            }
            var cs = mats.GetCrossSection();
            var results = Stiffeners_fun.GetStiffenerFaceFace(Gusset, Orientation, Dock, out var fromperp, out var toperp, out var offset);
            var a = results.Item1;
            var b = results.Item2;
            // ei and ef are the trimmed line ends that FormFillet rounds between.
            EvaluateLengths(a, b, out var ei, out var ef);
            var ep = LineArcDArc2.FormFillet(Frame.Directrix, ei, ef, Frame.FrameWebPlane.ZAxis, mirror, filetLength, out var f);
            var hb = b;
            var ha = ep.Dynamic(hb);
            var xa = ZENTEZO.Finite_Elements.Geometry.This.GetYAxis(a);
            var pa = ep.Interpolate(ha - hoffset);
            // When ha exceeds hb, the second corner sits hoffset short of hb; otherwise it lies
            // past hb by the frame's embedded depth plus hoffset.
            var pb = (ha > hb ? ep.Interpolate(hb - hoffset) : ep.Interpolate(hb + Frame.DepthEmbedded + hoffset));
            var pj = b.Project(pb);
            // The fourth corner comes from line a's tangent vector at the first corner pa.
            var pi = ZENTEZO.Finite_Elements.Geometry.This.GettangentVector(a, pa);
            Points.Clear();
            Points.Add((pa.X, pa.Y));
            Points.Add((pb.X, pb.Y));
            Points.Add((pj.X, pj.Y));
            Points.Add((pi.X, pi.Y));
            // The fifth point repeats the first and closes the outline.
            Points.Add((pa.X, pa.Y));
            // The plate's X follows line a's Y axis, and its Y runs against the web plane's X
            // axis.
            LocalX.Vector = xa.Unit;
            LocalY.Vector = (-Frame.FrameWebPlane.XAxis).Unit;
            CreateMesh();
            StiffenerMesh.CrossSection = cs;
            Points.Clear();
        }

        private void EvaluateLengths(ZENTEZO.FEmesh.PlaneLine a, ZENTEZO.FEmesh.PlaneLine b, out ZENTEZO.FEmesh.Vector ei, out ZENTEZO.FEmesh.Vector ef)
        {
            // With an endoffset of 15, line a's end stays at the rounded meeting point. Line b's
            // end is that point moved 15 along a's unit direction and projected onto b. ei and ef
            // are then measured from each line's Reference.
            var p0 = ZENTEZO.FEmesh.Plane.Intersection(a, b).Round(TOLERANCE);
            var pi = endoffset > 0 ? p0 : a.Project(p0 + b.Direction.Unit * endoffset);
            var pf = endoffset > 0 ? b.Project(p0 + a.Direction.Unit * endoffset) : p0;

            ei = pi - a.Reference;
            ef = pf - b.Reference;
        }

        protected override void UpdateInner()
        {
        }
        public PartGussetTriangleBottom Gusset { get; internal set; }
        public PartGussetTriangleBottom Gusset2 { get; internal set; }
        public FrameFrameStiffenrerPosition DockPosition { get; set; }

        protected override bool? CalculateContitionalVisibleinner()
        {
            return false;
        }
        private void setup_position()
        {
        }

        public override Vector3d GetOfsetDir()
        {
            return null;
        }
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}
