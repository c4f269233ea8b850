/*
 * Collects a frame section's geometric properties at one relative position, so design checks can
 * read them as plain numbers. Create stores the position and frame, takes the material and a
 * section copy from the frame, then derives areas, inertias and moduli from the section's computed
 * properties. i2 and i3 are not derived here; callers fill them in. SectionImage and
 * GetAtaletYarıçapı query GeometricSection on every call.
 */
using CoreApi.Design;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using System.Drawing;
using System.Windows.Media.Media3D;
using System.Windows;
using CoreApi.Primitives;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    #region Class Of SectionInfo
    //----------------------------------------------------------------------------
    public partial class SectionInfo : CoreApi.AutoSaving.AutoSavable
    {
        private double _i2;
        private double _i3;
        private FiniteElements.MaterialFE feMaterial;
        private GeometricSection geometricSection;
        private FrameMaterial frameMalzeme;



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void calculateShearArea(Frame Frame)
        {
        }

        public bool ISDoubleSymetric { get{ return true; } }

        public bool ISNoneSymetric { get { return true; } }

        /// <summary>
        /// Builds a new bitmap from the section depiction on every read, and throws
        /// NullReferenceException while GeometricSection is null.
        /// </summary>
        public Image SectionImage => GeometricSection.SectionDepiction.ToBitmap();

        public FiniteElements.MaterialFE FeMaterial
        {
            get=>feMaterial;
            set=>feMaterial = value;
        }
        public GeometricSection GeometricSection
        {
            get=> geometricSection;
            set=> geometricSection = value;
        }

        public FrameMaterial Malzeme
        {
            get=> frameMalzeme;
            set
            {
                frameMalzeme = value;
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public double GetAtaletYarıçapı(SideOption side)
        {
            // Recomputes the section properties on each call and returns the inertia radius for
            // the given side as a double.
            return GeometricSection.GetSectionProperties().GetInertiaRadius(side).ToDouble();
        }
        /// <summary>
        /// SteelFrameResultContainer sets these to the square roots of I2/A and I3/A.
        /// </summary>
        public double i2 { get => _i2; set => _i2 = value; }
        public double i3 { get => _i3; set => _i3 = value; }

        public double A { get; set; }

        public double Anet { get; set; }

        public double Av2 { get; set; }

        public double Av3 { get; set; }

        public double I1 { get; set; }

        public double Cw { get; set; }

        public double I2 { get; set; }

        public double I3 { get; set; }

        public double Wp2 { get; set; }

        public double Wp3 { get; set; }

        public double We2 { get; set; }

        public double We3 { get; set; }

        /// <summary>
        /// Relative position of the section along the frame (0 start, 1 end).
        /// </summary>
        public float Location { get; set; }

        /// <summary>
        /// Unit weight of the section's material.
        /// </summary>
        public double EqDensity { get; set; }

        /// <summary>
        /// setdata must run first because it sets GeometricSection and Malzeme, which
        /// CalculateCompoundInfo and EqDensity read. The frame must have a section, or
        /// CalculateCompoundInfo meets a null GeometricSection.
        /// </summary>
        public void Create(Frame fr, float pos, bool isconcrete)
        {
            Location = pos;
            Frame = fr;

            this.setdata(fr);
            this.CalculateCompoundInfo(fr);
            this.EqDensity = Malzeme.BirimHacimAgırlık;
        }

        private void setdata(Frame Frame)
        {
            // With no section, Malzeme and GeometricSection keep their earlier values, which are
            // null for a new instance.
            if (Frame.Section == null) return;
            this.Malzeme = Frame.FrameMaterial;
            // The explicit cast throws InvalidCastException if CreateCopy returns anything other
            // than a GeometricSection.
            GeometricSection = (GeometricSection)Frame.Section.CreateCopy();
        }

        private void CalculateCompoundInfo(Frame Frame)
        {
            var prop = GeometricSection.GetSectionProperties();

            // The section's holes are already taken out of its area.
            A = prop.Area;
            Anet = prop.Area;

            Av2 = prop.ShearAreaLocalY;
            Av3 = prop.ShearAreaLocalX;

            I1 = prop.J;

            // Shifts the centroidal inertias by the parallel-axis term: for Ix = 100, Y = 2 and A
            // = 10, I2 = 100 + 4·10 = 140. A must already be set above.
            I2 = prop.Ix + (prop.Y * prop.Y)*A;
            I3 = prop.Iy + (prop.X * prop.X)*A;

            Wp2 = I2 / prop.eymax;
            // Wp3 divides by the larger distance magnitude on either side, so ezmax = 3 and ezmin
            // = -5 give a divisor of 5; Wp2 divides by eymax alone.
            Wp3 = I3 / Math.Max(Math.Abs(prop.ezmax),Math.Abs(prop.ezmin));
            // We2 and We3 are 1.5 times the matching Wp value, so Wp2 = 14 gives We2 = 21.
            We2 = 1.5 * Wp2;
            We3 = 1.5 * Wp3;
        }
    }
    #endregion
}
