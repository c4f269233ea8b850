using SectionDesigner;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.DataBases
{
    /// <summary>
    /// A section of the steel maker's catalogue: the values of one catalogue row. The area, the
    /// inertias and radii of gyration about y and z, the torsion and warping constants, the
    /// section moduli and the shear areas are the section's own values; the rest are kept as
    /// read. Its outline is the single section of its kind with the row's dimensions, so a member
    /// can take it.
    /// </summary>
    public abstract class ArcelorSection : GeometricSection
    {
        GeometricSection shape;

        /// <summary>
        /// The single section of the row's kind and dimensions (made once).
        /// </summary>
        public GeometricSection Shape => shape ?? (shape = CreateShape());

        protected abstract GeometricSection CreateShape();

        /// <summary>
        /// A new section of the row's shape, apart from the catalogue's own.
        /// </summary>
        public GeometricSection CreateShapeCopy() => CreateShape();

        public override ShapeSectionGraphicsData GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType type)
        {
            return Shape.GetSectionShapeData(type);
        }

        /// <summary>
        /// A copy is the program's own section of the row's shape, so the design checks that
        /// copy the member's section see its kind and sizes (a wide flange's flanges and web).
        /// </summary>
        public override AnalysisSection CreateCopy() => CreateShapeCopy();

        // The design checks read the row's shape as they read the program's own section of it:
        // its plates' thicknesses, its parts' classes and its buckling curves.
        public override float GetMinThicknes() => Shape.GetMinThicknes();

        public override float GetMaxThicknes() => Shape.GetMaxThicknes();

        public override SectionDesigner.Design.Ec3_ctpair[] GetEc3_ctpairs() => Shape.GetEc3_ctpairs();

        public override void GetEcBucklingCurve(ZENTEZO.Structures.Materials.FrameSteelMaterial material, out CoreApi.Design.SectionClass.BucklingCurveEc eksen2, out CoreApi.Design.SectionClass.BucklingCurveEc eksen3) => Shape.GetEcBucklingCurve(material, out eksen2, out eksen3);

        public override CoreApi.Design.SectionClass.AiscSectionClass GetAiscSectionClass(ZENTEZO.Structures.Materials.FrameMaterial material) => Shape.GetAiscSectionClass(material);

        public override double GetAiscCompressionEffectiveArea(ZENTEZO.Structures.Materials.FrameMaterial material, double Fcr) => Shape.GetAiscCompressionEffectiveArea(material, Fcr);

        public string GroupName { get; set; }

        public double H { get; set; }

        public double B { get; set; }

        public double Innerheight { get; set; }

        public double Innerwidth { get; set; }

        public double Thickness { get; set; }

        public double Alt_cascade_r1 { get; set; }

        public double Ust_cascade_r2 { get; set; }

        public double Alt_Inneridth_chamber_w1 { get; set; }

        public double Ust_Inneridth_chamber_w2 { get; set; }

        public double Alt_Thickness_of_chamber { get; set; }

        public double Ust_Thickness_of_chamber { get; set; }

        public new double Area { get => base.Area; set => base.Area = (float)value; }

        public double Shear_Area { get; set; }

        public double Roller_Way_Weight { get; set; }

        public double Surface_Area { get; set; }

        public double Diameter_Zone_Area { get; set; }

        public double IX { get => Ix; set => Ix = value; }

        public double IY { get => Iy; set => Iy = value; }

        public double IZ { get => Iz; set => Iz = value; }

        public double IX_to_A { get; set; }

        /// <summary>
        /// The table's radii of gyration about y and z (√(I / A)) are the section's own.
        /// </summary>
        public double IY_to_A { get => RadiusOfGyrationY; set => RadiusOfGyrationY = (float)value; }

        public double IZ_to_A { get => RadiusOfGyrationZ; set => RadiusOfGyrationZ = (float)value; }

        public double Iw { get => WarpingConstant; set => WarpingConstant = (float)value; }

        public double It { get => TorsionConstant; set => TorsionConstant = (float)value; }

        public double Wx_el { get => Wxel; set => Wxel = value; }

        public double Wx_pl { get => Wxpl; set => Wxpl = value; }

        public double Wy_el_up { get => Wyel; set => Wyel = value; }

        public double Wy_el_down { get; set; }

        public double Wy_pl { get => Wypl; set => Wypl = value; }

        public double Wz_el_up { get => Wzel; set => Wzel = value; }

        public double Wz_el_down { get; set; }

        public double Wz_pl { get => Wzpl; set => Wzpl = value; }

        public double AvY { get => Ay; set => Ay = value; }

        public double AvZ { get => Az; set => Az = value; }
    }

    // The tables give the flanges' thickness in the chamber thickness columns and the tube's
    // outside diameter as H.
    public class ArselorPipe : ArcelorSection
    {
        protected override GeometricSection CreateShape() => new CirclePipeSection((float)H / 2, (float)Thickness);
    }

    public class ArcelorSquarePipe : ArcelorSection
    {
        protected override GeometricSection CreateShape() => new RectanglePipeSection((float)B, (float)H, (float)Thickness, (float)Alt_cascade_r1, (float)Ust_cascade_r2);
    }

    public class ArcelorRectanglePipe : ArcelorSquarePipe { }

    public class ArselorFlange : ArcelorSection, IWideFlange
    {
        /// <summary>
        /// The I of the row's sizes with its root and toe radii and its flanges' slope, its values
        /// worked out with them (as the table's area).
        /// </summary>
        protected override GeometricSection CreateShape()
        {
            var flange = new WideFlangeSection((float)H, (float)Thickness, (float)Alt_Thickness_of_chamber, (float)B) { r1 = (float)Alt_cascade_r1, r2 = (float)Ust_cascade_r2, FlangeSlope = FlangeSlope, tfFromToe = tfFromToe, SectionName = SectionName };
            flange.UpdateSectionMeshanicalProperty();
            return flange;
        }

        public WideFlangeSection GetWideFlange() => (WideFlangeSection)Shape;

        /// <summary>
        /// The slope of the flanges' inner faces, and how far from their toes tf is measured
        /// (parallel flanges: none).
        /// </summary>
        protected virtual float FlangeSlope => 0;

        protected virtual float tfFromToe => 0;
    }

    /// <summary>
    /// An IPN: its flanges' inner faces slope 14%, tf measured b/4 from their toes; so its
    /// outline gives the table's area, Iy and Iz.
    /// </summary>
    public class ArcelorFlangeTaper : ArselorFlange
    {
        protected override float FlangeSlope => 0.14f;

        protected override float tfFromToe => (float)B / 4;
    }

    public class ArcelorAngle : ArcelorSection
    {
        /// <summary>
        /// The angle of the row's sizes with its root and toe radii, its values worked out with
        /// them (as the table's area).
        /// </summary>
        protected override GeometricSection CreateShape()
        {
            var angle = new AnglesSection((float)B, (float)H, (float)Thickness) { r1 = (float)Alt_cascade_r1, r2 = (float)Ust_cascade_r2, SectionName = SectionName };
            angle.UpdateSectionMeshanicalProperty();
            return angle;
        }
    }

    public class ArcelorAngleUneq : ArcelorAngle { }

    public class ArcelorChannel : ArcelorSection
    {
        /// <summary>
        /// The channel of the row's sizes with its root and toe radii and its flanges' slope, its
        /// values worked out with them (as the table's area).
        /// </summary>
        protected override GeometricSection CreateShape()
        {
            var channel = new ChannelSection((float)H, (float)Thickness, (float)Alt_Thickness_of_chamber, (float)B) { r1 = (float)Alt_cascade_r1, r2 = (float)Ust_cascade_r2, FlangeSlope = FlangeSlope, tfFromToe = tfFromToe, SectionName = SectionName };
            channel.UpdateSectionMeshanicalProperty();
            return channel;
        }

        /// <summary>
        /// The slope of the flanges' inner faces, and how far from their toes tf is measured
        /// (parallel flanges: none).
        /// </summary>
        protected virtual float FlangeSlope => 0;

        protected virtual float tfFromToe => 0;
    }

    /// <summary>
    /// A UPN: its flanges' inner faces slope 8%, tf measured b/2 from their toes; from 320 deep
    /// 5%, tf measured halfway along the flange past the web, (b - tw)/2 from the toes. So its
    /// outline gives the table's area, Iy and Iz.
    /// </summary>
    public class ArcelorChannelTaper : ArcelorChannel
    {
        protected override float FlangeSlope => H > 300 ? 0.05f : 0.08f;

        protected override float tfFromToe => (float)(H > 300 ? (B - Thickness) / 2 : B / 2);
    }
}

namespace ZENTEZO.Structures.DataBases
{
    /// <summary>
    /// The separator of the values in a row of a catalogue text (tab-separated).
    /// </summary>
    internal static class TxtSplitter
    {
        internal static readonly char[] Txtsplitter = { '\t' };
    }
}
