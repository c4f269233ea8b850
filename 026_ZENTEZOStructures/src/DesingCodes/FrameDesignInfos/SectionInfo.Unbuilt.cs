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

// Members of SectionInfo that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from SectionInfo.cs.
namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    public partial class SectionInfo
    {
        /// <summary>
        /// setdata must run first because it sets GeometricSection and Malzeme, which
        /// CalculateCompoundInfo and EqDensity read. The frame must have a geometric section, or
        /// CalculateCompoundInfo meets a null GeometricSection.
        /// </summary>
        public void Create(Frame fr, float pos, bool isconcrete)
        {
            Location = pos;

            this.setdata(fr);
            this.CalculateCompoundInfo(fr);
            this.EqDensity = Malzeme.Density;
        }

        private void setdata(Frame Frame)
        {
            // Uses the first mesh size entry, so MeshSizeList must not be empty.
            FCellSize = Frame.DesignOption.MesherOption.MeshSizeList[0].CellSize;
            if (Frame.GeometricSection == null) return;

            #region MATERIAL

            if (Frame.MaterialContainer != null)
            {
                // Frame.DesignResult must be a SteelFrameResultContainer, otherwise this cast
                // throws. When MaterialContainer is null, Malzeme keeps its previous value, and
                // Create still reads its Density.
                this.Malzeme = ((SteelFrameResultContainer)Frame.DesignResult).UsedFrameMaterial;
            }

            #endregion

            Matalustabı = ((IMaterialContainer)Frame).GetMalzemeListesi()[0];
            #region GEOMETRIC SECTION

            GeometricSection = (GeometricSection)Frame.GeometricSection.Clone();
            if (GeometricSection ==null) return;
            GeometricSection.GetGeometry().UsedMaterials = new CoreApi.Primitives.ISection[0];

            GeometricSection.CellSize = this.FCellSize; //eger sonuclarda mesh problemi varsa buraya da dikkat edilmeli CellSize

            #endregion
        }

        private void CalculateCompoundInfo(Frame Frame)
        {
            var geo = GeometricSection.GetGeometry();
            var prop = GeometricSection.GetSectionProperties();

            // Hole areas are subtracted, e.g. A = 50 with two holes of 2 each gives Anet = 46.
            A = prop.Area;
            Anet = prop.Area - geo.Holes.CalculateSum((l) => l.GetSectionProperties().Area);

            Av2 = prop.ShearAreaLocalY;
            Av3 = prop.ShearAreaLocalX;

            I1 = prop.J;

            // Parallel-axis shift to the reference origin: I2 pairs Ix with Y, and I3 pairs Iy
            // with X. Example: Ix = 100, Y = 2, A = 50 give I2 = 100 + 4·50 = 300.
            I2 = prop.Ix + (prop.Y * prop.Y)*A;
            I3 = prop.Iy + (prop.X * prop.X)*A;

            Wp2 = I2 / geo.GetHighestPoint().Y;
            Wp3 = I3 / Math.Max(Math.Abs(geo.GetHighestPoint().X),Math.Abs(geo.GetLowestPoint().X));
            // Example: Wp2 = 20 gives We2 = 30.
            We2 = 1.5 * Wp2;
            We3 = 1.5 * Wp3;
        }

    }
}
