namespace CoreApi.Design.SectionClass
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// AISC classification data of a section: the section values the AISC checks read, and
    /// whether the section is slender for compression.
    /// </summary>
    public class AiscSectionClass
    {
        public AiscSectionClass()
        {
        }

        /// <summary>
        /// Values in the order the section getters give them: area, torsional shape factor, elastic
        /// and plastic modulus about z, elastic and plastic modulus about y, torsional constant,
        /// warping, radii of gyration about x and y, shear centre offsets x0 and y0, Cw and
        /// slenderness.
        /// </summary>
        public AiscSectionClass(double area, double torsionalShapeFactor, double sz, double zz, double sy, double zy, double j,
            double warping, double rx, double ry, double x0, double y0, double cw, float slenderness)
        {
            Area = area;
            TorsionalShapeFactor = torsionalShapeFactor;
            Sz = sz;
            Zz = zz;
            Sy = sy;
            Zy = zy;
            J = j;
            Warping = warping;
            Rx = rx;
            Ry = ry;
            X0 = x0;
            Y0 = y0;
            Cw = cw;
            Slenderness = slenderness;
        }

        /// <summary>
        /// Class read from the section's plate elements: the first one is lw; the material
        /// multiplier (sqrt(Eref / E)) scales their width to thickness ratios.
        /// </summary>
        public AiscSectionClass(LocalBuckleng lw, float multiplermaterial)
        {
            MaterialMultiplier = multiplermaterial;
            AddPlateType(lw);
        }

        /// <summary>
        /// Class of a section that is slender for compression and has no other values.
        /// </summary>
        public static AiscSectionClass AiscSlenderForCompression => new AiscSectionClass { IsSlenderForCompression = true };

        public bool IsSlenderForCompression { get; set; }

        public double Area { get; set; }

        public double TorsionalShapeFactor { get; set; }

        public double Sz { get; set; }

        public double Zz { get; set; }

        public double Sy { get; set; }

        public double Zy { get; set; }

        public double J { get; set; }

        public double Warping { get; set; }

        public double Rx { get; set; }

        public double Ry { get; set; }

        public double X0 { get; set; }

        public double Y0 { get; set; }

        public double Cw { get; set; }

        public float Slenderness { get; set; }

        public float MaterialMultiplier { get; set; } = 1f;

        public List<LocalBuckleng> PlateTypes { get; private set; } = new List<LocalBuckleng>();

        /// <summary>
        /// Adds a plate element; Slenderness becomes the largest scaled width to thickness ratio.
        /// </summary>
        public void AddPlateType(LocalBuckleng plate)
        {
            PlateTypes.Add(plate);
            Slenderness = Math.Max(Slenderness, (float)(plate.Ratio * MaterialMultiplier));
        }

        /// <summary>
        /// Takes over every value of the other class.
        /// </summary>
        public void CopyProperty(AiscSectionClass other)
        {
            IsSlenderForCompression = other.IsSlenderForCompression;
            Area = other.Area;
            TorsionalShapeFactor = other.TorsionalShapeFactor;
            Sz = other.Sz;
            Zz = other.Zz;
            Sy = other.Sy;
            Zy = other.Zy;
            J = other.J;
            Warping = other.Warping;
            Rx = other.Rx;
            Ry = other.Ry;
            X0 = other.X0;
            Y0 = other.Y0;
            Cw = other.Cw;
            Slenderness = other.Slenderness;
            MaterialMultiplier = other.MaterialMultiplier;
            PlateTypes = new List<LocalBuckleng>(other.PlateTypes);
        }
    }
}
