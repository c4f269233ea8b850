namespace SectionDesigner
{
    // Values the callers of GeometricSection set and read under these names.
    public partial class GeometricSection
    {
        /// <summary>
        /// The section values under the names the design's SectionInfo reads: axis 22 is the
        /// section's x axis (MomentOfInertiaY, the tables' y axis), axis 33 its y axis
        /// (MomentOfInertiaZ), 11 the torsion; Av3 is the area for shear along y (ShearAreaZ).
        /// </summary>
        public double A { get => Area; set => Area = (float)value; }

        public double Ag => GrossArea;

        public double Anet => Area;

        public double Av2 => ShearAreaY;

        public double Av3 => ShearAreaZ;

        /// <summary>
        /// The section's depth: its Height unless set.
        /// </summary>
        public double Depth { get => depth ?? Height; set => depth = value; }

        /// <summary>
        /// A section with flanges gives its own flange width.
        /// </summary>
        public virtual double FlangeWidth { get; set; }

        public double GeneralWebHeight { get; set; }

        public double H1 { get; set; }

        /// <summary>
        /// The height of the section's outline (its bound) unless set.
        /// </summary>
        public double Height { get => height ?? GetBound().Height; set => height = value; }

        private double? depth, height, width;

        public double I11 => TorsionConstant;

        public double I22 => MomentOfInertiaY;

        public double I33 => MomentOfInertiaZ;

        public bool IsCircular { get; set; }

        public bool IsRectangular { get; set; }

        public double MaxX => GetBound().Xmax;

        /// <summary>
        /// The middle of the outline's width.
        /// </summary>
        public double CenterX => (GetBound().Xmin + GetBound().Xmax) / 2;

        /// <summary>
        /// The section's name (SectionName).
        /// </summary>
        public string Name { get => SectionName; set => SectionName = value; }

        public float MaxY => GetBound().Ymax;

        public double MinX => GetBound().Xmin;

        public float MinY => GetBound().Ymin;

        public double WebHeight { get; set; }

        public double WebThickness { get; set; }

        /// <summary>
        /// The width of the section's outline (its bound) unless set.
        /// </summary>
        public double Width { get => width ?? GetBound().Width; set => width = value; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double Z22 => PlasticModulusY;

        public double Z33 => PlasticModulusZ;

        public double bt { get; set; }

        /// <summary>
        /// The section's depth: the height of its outline.
        /// </summary>
        public double h => GetBound().Height;

        public double ht { get; set; }

        public double tfi { get; set; }

        public double tfs { get; set; }

        /// <summary>
        /// The web thickness.
        /// </summary>
        public double tw => WebThickness;

        /// <summary>
        /// The compactness values of a rolled profile that the earthquake section conditions
        /// read beside its half height (CMZd) and half width (CaMN).
        /// </summary>
        public float CMZd { get; set; }

        public float CaMN { get; set; }

        /// <summary>
        /// A copy of the section, as a section.
        /// </summary>
        public new GeometricSection Clone() => (GeometricSection)base.Clone();

        /// <summary>
        /// The section's width (genişlik).
        /// </summary>
        public float G => (float)GetBound().Width;

        /// <summary>
        /// The section's values under the names the AISC values of a group section read them (its
        /// Z-named moduli about its minor axis, its Y-named ones about its major axis).
        /// </summary>
        public double GetArea() => Area;

        public double GetSectionModulasZ(bool isPlustic = false) => isPlustic ? PlasticModulusZ : ElasticModulusZ;

        public double GetSectionModulasY(bool isPlustic = false) => isPlustic ? PlasticModulusY : ElasticModulusY;

        public double GetTorsinalConstant() => TorsionConstant;

        /// <summary>
        /// The torsional shape factor: the torsion constant over the thickest plate, J / t, which
        /// divides a torque into the largest shear stress (tau = T t / J).
        /// </summary>
        public double GetTorsionalShapeFactor() => TorsionConstant / GetMaxThicknes();

        public double GetWarping() => WarpingConstant;

        public double GetCw() => WarpingConstant;

        /// <summary>
        /// The radius of gyration about the section's x axis (its major axis, sqrt(Ix / A)) and
        /// about its y axis.
        /// </summary>
        public double GetAxisXRadiusOfGyration() => RadiusOfGyrationY;

        public double GetAxisYRadiusOfGyration() => RadiusOfGyrationZ;
    }
}
