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
    /// Base for all cold-formed shapes: a plate of one thickness along a centre line with rounded
    /// bends.
    /// </summary>
    public abstract partial class ColdFormSection : GeometricSection
    {
       
        /// <summary>
        /// The points of the profile's centre line in route order, with their bends' inner radii.
        /// </summary>
        public ColdFormPointData[] SectionDatas { get; private set; }

        /// <summary>
        /// Takes the centre line (numbering the points along it) and works out the section's values
        /// from the outline it gives with the thickness; the torsion constant of the open thin plate
        /// is its length times t³ / 3.
        /// </summary>
        public void SetSectionData(ColdFormPointData[] secdatas)
        {
            SectionDatas = secdatas;
            double length = 0;
            for (int i = 0; i < secdatas.Length; i++)
            {
                secdatas[i].SegmentOrder = i;
                secdatas[i].DesignIndex = i;
                if (i > 0)
                    length += Math.Sqrt(Math.Pow(secdatas[i].X - secdatas[i - 1].X, 2) + Math.Pow(secdatas[i].Y - secdatas[i - 1].Y, 2));
            }
            if (secdatas.Length > 1 && Thickness > 0)
            {
                SectionDesigner.Calculater.SectionCalculater.CalculateAndAssing(this, SectionDesigner.Calculater.CalculateMetric.mm, SectionDesigner.Calculater.CalculateMetric.mm);
                TorsionConstant = (float)(length * Math.Pow(Thickness, 3) / 3);
            }
        }

        /// <summary>
        /// The centre line of the shape from its dimensions; null for a shape given by its points.
        /// </summary>
        protected virtual ColdFormPointData[] CreatePoints()
        {
            return null;
        }

        /// <summary>
        /// The centre line of a channel of depth h (outer dimensions): bottom and top flanges bb
        /// and bt wide with lips cb and ct deep (0 for none), bends of inner radius r, the web's
        /// back on x = 0.
        /// </summary>
        protected ColdFormPointData[] ChannelPoints(float h, float bb, float bt, float cb, float ct, float r)
        {
            float t = Thickness, y = h / 2 - t / 2;
            var points = new List<ColdFormPointData>();
            if (cb > 0) points.Add(new ColdFormPointData(bb - t / 2, -h / 2 + cb, 0));
            points.Add(new ColdFormPointData(cb > 0 ? bb - t / 2 : bb, -y, r));
            points.Add(new ColdFormPointData(t / 2, -y, r));
            points.Add(new ColdFormPointData(t / 2, y, r));
            points.Add(new ColdFormPointData(ct > 0 ? bt - t / 2 : bt, y, r));
            if (ct > 0) points.Add(new ColdFormPointData(bt - t / 2, h / 2 - ct, 0));
            return points.ToArray();
        }

        public override void UpdateSection()
        {
            var points = CreatePoints();
            if (points != null)
                SetSectionData(points);
        }

        public override float GetMinThicknes()
        {
            return Thickness;
        }

        public override float GetMaxThicknes()
        {
            return Thickness;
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
            return GetSectionShapeData(SectionPolygonPointsType.WithCornerRadius).GetBound();
        }

        #endregion

        #region Calculate ShapeSectionGraphicsData

        
        /// <summary>
        /// The plate of the given thickness along the centre line: each bend rounded to its inner
        /// radius plus half the thickness, the line offset half the thickness to each side (mitred
        /// at sharp corners) and closed.
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {
            if (SectionDatas == null || SectionDatas.Length < 2)
                return new ShapeSectionGraphicsData(new RegionData[0]);
            var datas = SectionDatas.OrderBy(p => p.SegmentOrder).ToArray();
            var pts = datas.Select(p => new Vector2d(p.X, p.Y)).ToArray();
            var line = new List<Vector2d> { pts[0] };
            for (int i = 1; i < pts.Length - 1; i++)
            {
                double r = datas[i].R + Thickness / 2.0;
                Vector2d u = (pts[i - 1] - pts[i]).Normalize(), v = (pts[i + 1] - pts[i]).Normalize();
                double th = Math.Acos(Math.Max(-1, Math.Min(1, Vector2d.Dot(u, v))));
                if (datas[i].R <= 0 || th > Math.PI - 1e-9)
                {
                    line.Add(pts[i]);
                    continue;
                }
                double d = r / Math.Tan(th / 2);
                Vector2d c = pts[i] + (u + v).Normalize() * (r / Math.Sin(th / 2)), t1 = pts[i] + u * d, t2 = pts[i] + v * d;
                double a1 = Math.Atan2(t1.Y - c.Y, t1.X - c.X), da = Math.Atan2(t2.Y - c.Y, t2.X - c.X) - a1;
                da -= 2 * Math.PI * Math.Round(da / (2 * Math.PI));
                for (int k = 0; k <= 8; k++)
                    line.Add(c + new Vector2d(Math.Cos(a1 + da * k / 8), Math.Sin(a1 + da * k / 8)) * r);
            }
            line.Add(pts[pts.Length - 1]);
            var left = new List<Vector2d>();
            var right = new List<Vector2d>();
            for (int i = 0; i < line.Count; i++)
            {
                Vector2d d0 = (line[Math.Max(i, 1)] - line[Math.Max(i, 1) - 1]).Normalize();
                Vector2d d1 = i < line.Count - 1 ? (line[i + 1] - line[i]).Normalize() : d0;
                Vector2d n0 = new Vector2d(-d0.Y, d0.X), n = (n0 + new Vector2d(-d1.Y, d1.X)).Normalize();
                double w = Thickness / 2.0 / Math.Max(1e-6, Vector2d.Dot(n, n0));
                left.Add(line[i] + n * w);
                right.Add(line[i] - n * w);
            }
            right.Reverse();
            var outline = left.Concat(right).ToList();
            outline.Add(outline[0]);
            return new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(outline.ToArray(), Thickness));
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
        /// A section of the same kind and sizes, its outline and values worked out again.
        /// </summary>
        public override AnalysisSection CreateCopy()
        {
            var copy = (ColdFormSection)MemberwiseClone();
            copy.UpdateSection();
            return copy;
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
