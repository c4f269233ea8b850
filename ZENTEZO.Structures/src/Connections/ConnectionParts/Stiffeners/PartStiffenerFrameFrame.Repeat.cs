/*
 * Builds a stiffener between a frame and a sub-frame as a meshed plate. CreateInner makes a
 * "Stiffener" cross-section from the thicker of ThicknessTop and ThicknessBottom. It takes two
 * plane lines from Stiffeners_fun for the frame, the sub-frame and the SubFrameDock position,
 * trims them at their meeting point through EvaluateLengths, and rounds the corner with a fillet
 * along the frame's directrix. Four points from the fillet and the lines form a closed outline in
 * Points, which is held only across CreateMesh and then cleared.
 */
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public class PartStiffenerFrameFrame : PartStiffener
    {
        public PartStiffenerFrameFrame() : base() { }
        public PartStiffenerFrameFrame(Frame frame, Frame subframe, StiffenerDock dock, FrameFrameStiffenrerPosition dockposition) : base(frame, dock)
        {
            SubFrameDock = dockposition;
            this.subframe = subframe; 
        
        }

        protected override void CreateInner()
        {
          
            var mats = new PreConnectionMateriaClassType();
            mats.ClassName = "Stiffener";
            mats.Material = Thickness.Material;
            // Ties go to ThicknessTop; a top of 10 and a bottom of 12 give a section 12 thick.
            if (ThicknessTop >= ThicknessBottom)
            {
                mats.Thickness = ThicknessTop;
            }
            else 
            {
                mats.Thickness = ThicknessBottom;
            }
            var cs = mats.GetCrossSection();
            var results = Stiffeners_fun.GetStiffenerFrameFrame(Frame, subframe, SubFrameDock, Orientation, Dock, out var fromperp, out var toperp, out var offset);
            var a = results.Item1;
            var b = results.Item2;
            // ei and ef are the trimmed ends of lines a and b, and FormFillet rounds the corner
            // between them.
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
            var pi = ZENTEZO.Finite_Elements.Geometry.This.GettangentVector(a, pa);
            Points.Clear();
            Points.Add((pa.X, pa.Y));
            Points.Add((pb.X, pb.Y));
            Points.Add((pj.X, pj.Y));
            Points.Add((pi.X, pi.Y));
            // Repeating the first point closes the outline.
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
            // The meeting point is rounded to TOLERANCE. A positive endoffset leaves line a's end
            // there and moves b's end endoffset along a. Otherwise b's end stays there and a's end
            // moves endoffset along b. Either moved point is projected back onto its own line.
            var p0 = ZENTEZO.FEmesh.Plane.Intersection(a, b).Round(TOLERANCE);
            var pi = endoffset > 0 ? p0 : a.Project(p0 + b.Direction.Unit * endoffset);
            var pf = endoffset > 0 ? b.Project(p0 + a.Direction.Unit * endoffset) : p0;

            ei = pi - a.Reference;
            ef = pf - b.Reference;
        }

        protected override void UpdateInner()
        {
        }
        public Frame subframe { get; internal set; }
        public FrameFrameStiffenrerPosition SubFrameDock { get; set; }

        protected override bool? CalculateContitionalVisibleinner()
        {
            return false;
        }
        private void setup_position()
        {
        }
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}
