using CoreApi.Design.SectionClass;
using SectionDesigner;
using SectionDesigner.ModelingInfo;
using SectionDesigner.SectionDefinitionAndCalculationTool;
using SectionDesigner.SectionPointDatasClasses;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.ACI_318_2019.ConcreteMaterialMethods;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Materials.Steel;
using System.Collections.Generic;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public abstract partial class ColdFormSection : GeometricSection
    {
        /// <summary>
        /// Seksiyon kesit nokta verileri. 0,0,0 noktasından başlaması zorunlu değildir. Çünkü yerleşim bu verilerin sınırdaeğerleri baz alınarak gerçekleşir.
        /// </summary>
        public ColdFormPointData[] SectionDatas => sectionDatas;

        public void SetSectionData(ColdFormPointData[] secdatas)
        {
        }

        public override float GetMinThicknes()
        {
            return 0;
        }

        public override float GetMaxThicknes()
        {
            return 0;
        }

        /// <summary>
        /// Lowest X and lowest Y are found independently, so the result need not be one of the
        /// points. For example, (2,5) and (4,1) give minX 2 and minY 1. An empty list yields 0,0.
        /// </summary>
        private void GetMinCoordinates(List<Vector2d> points, out double minX, out double minY)
        {
            minX = 0;
            minY = 0;
            if (points.Count > 0)
            {
                // Seeding from the first point rather than from 0 keeps all-positive coordinates
                // from reporting a minimum of 0.
                var first = points[0];
                minX = first.X;
                minY = first.Y;

                for (int i = 1; i < points.Count; i++)
                {
                    var point = points[i];
                    if (point.X < minX)
                    {
                        minX = point.X;
                    };
                    if (point.Y < minY)
                    {
                        minY = point.Y;
                    };
                };
            };
        }

        public ColdFormSegments[] GetSegments()
        {
            return null;
        }

        private RegionEdgeBase[] GetRegionEdges(bool isInner)
        {
            return null;
        }

        public float Thickness
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public override SectionBound GetBound()
        {
            return default;
        }

        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            return null;
        }

        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;
        }

        public override AnalysisSection CreateCopy()
        {
            return null;
        }

        public override void AssingManuelSectionProperty()
        {
        }

        public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {
            return null;
        }

        public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr) => 0;

        /// <summary>
        /// Only derived shapes can construct this abstract base.
        /// </summary>
        protected ColdFormSection()
        {
        }
    }
}
