using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures;
using SectionDesigner;
using SectionDesigner.SectionRegions;
using CoreApi.Design.SectionClass;
using ZENTEZO.Structures.Materials;
using SectionDesigner.ModelingInfo;
using CoreApi.Attributies;
using CoreApi.Extensions;
using CoreApi;
using CoreApi.Design;
using ZENTEZO.Graphics;
using System.Xml.Linq;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    /// <summary>
    /// Base for all cold-formed shapes. Both thickness queries return 0 regardless of the Thickness
    /// property.
    /// </summary>
    public abstract partial class ColdFormSection : GeometricSection
    {
       
        public ColdFormPointData[] SectionDatas { get; }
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

        #region Calculate Points

        /// <summary>
        /// Offset that moves the minimum corner by the whole part of each minimum, truncated toward
        /// zero because C# % keeps the dividend's sign. For minx 2.4 the offset is -2; for minx
        /// -3.7 it is 3, leaving -0.7. Min throws on an empty list.
        /// </summary>
        private void findcentertransform(List<Vector2d> points, out double x, out double y)
        {
            double minx = points.Min(p => p.X);
            double miny = points.Min(p => p.Y);
            x = -(minx - minx % 1);
            y = -(miny - miny % 1);
        }

        /// <summary>
        /// SectionDatas must hold at least one point, or First() throws. Walking back from the
        /// highest SegmentOrder, it keeps points while DesignIndex strictly drops and stops at the
        /// first equal or larger one. For DesignIndex 0,1,1,2,3 it keeps the points with 3, 2 and
        /// the later 1.
        /// </summary>
        public ColdFormSegments[] GetSegments()
        {
            List<ColdFormPointData> route = SectionDatas.OrderBy(x => x.SegmentOrder).ToList();
            List<ColdFormPointData> singleroute = new List<ColdFormPointData>();
            route.Reverse();
            singleroute.Add(route.First());

            for (int i = 1; i < route.Count(); i++)
            {
                if (route[i].DesignIndex < singleroute.Last().DesignIndex)
                    singleroute.Add(route[i]);
                else
                    break;

            }

            // Restores ascending SegmentOrder so the segments come out in route order.
            singleroute.Reverse();
            var groutes = singleroute.GroupBy(x => x.DesignIndex);
            List<ColdFormSegments> segments = new List<ColdFormSegments>();

            foreach (var gy in groutes)
            {
                ColdFormSegments seg = new ColdFormSegments();
                seg.DesignIndex = gy.Key;
                // The last point of this DesignIndex across all SectionDatas, not only the kept
                // run. It is appended even when it is already in the group.
                ColdFormPointData lastpoint = SectionDatas.Where(x => x.DesignIndex == gy.Key).OrderBy(x => x.SegmentOrder).Last();
                seg.ColdFormPoints.AddRange(gy);
                seg.ColdFormPoints.Add(lastpoint);
                segments.Add(seg);
            }

            return segments.ToArray();

        }

        private RegionEdgeBase[] calculatepoints(bool calculateround)
        {
            return null;
        }

        #endregion

        #region Calculate Bound

        public float Thickness { get; set; }
       

        public override SectionBound GetBound()
        {
            return new SectionBound();
        }

        #endregion

        #region Calculate ShapeSectionGraphicsData

        
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            // The shape was read from a new, empty mesh (a mesh type no part holds): the empty shape.
            return new ShapeSectionGraphicsData(new RegionData[0]);
        }

        #endregion

        #region MeshData

        
        public override SectionFeMeshInfo[] GetFeMeshInfos()
        {
            return null;

        }

        #endregion

        #region CreateCopy

        
        /// <summary>
        /// Callers get null here and must not dereference the copy.
        /// </summary>
        public override AnalysisSection CreateCopy()
        {
          
            return null;
        }

        #endregion

        #region AssingManuelSectionProperty

        
        public override void AssingManuelSectionProperty()
        {
            
        }

        #endregion

        #region GetAisc

        
        public override AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {

            return null;
        }

        public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
        {
            
                return 0;
        }



        #endregion

    }

   
}
