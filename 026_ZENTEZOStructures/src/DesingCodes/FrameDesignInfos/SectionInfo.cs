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
            // Read directly from the section properties, independently of i2 and i3.
            return GeometricSection.GetSectionProperties().GetInertiaRadius(side).ToDouble();
        }
        /// <summary>
        /// Not computed in this class; CalculateAisc fills them as sqrt(I / A).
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
    }
    #endregion
}
