/*
 * Holds a section's shape as an ordered array of RegionData and applies whole-shape operations by
 * forwarding them to each region in turn. Bounds come from the regions' points, and Dock and the
 * flips use those bounds to decide where to move or mirror. Comparison, interpolation and
 * alignment pair two shapes region by region at equal indexes, so their region order must
 * correspond. CreateBrepface turns the regions' 3D curves into solid faces.
 */
using CoreApi.AutoSaving;
using SectionDesigner.ModelingInfo;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SectionDesigner
{
    /// <summary>
    /// Kesit normal ve nervür için aynı yapıda çalışılırsa işleri kolaylaştırır.
    /// </summary>
    public partial class ShapeSectionGraphicsData : AutoSavable
    {

        private RegionData[] realsectionpolygons;

        public ShapeSectionGraphicsData()
        {

        }

        /// <summary>
        /// Keeps the passed array itself, since a single array passed to a params parameter is used
        /// as is.
        /// </summary>
        public ShapeSectionGraphicsData(params RegionData[] regions)
        {
            realsectionpolygons = regions;
        }


        /// <summary>
        /// Equal only when the region counts match and each region equals the one at the same
        /// index. A null other or null Regions throws.
        /// </summary>
        public bool IsEqual(ShapeSectionGraphicsData other)
        {

            if (Regions.Length != other.Regions.Length)
            {
                return false;
            }

            for (int i = 0; i < Regions.Length; i++)
            {

                RegionData region = Regions[i];

                if (region.IsEqual(other.Regions[i]) == false)
                {
                    return false;
                }

            }


            return true;
        }

        /// <summary>
        /// Concatenates the regions of each shape in argument order and skips null shapes and
        /// shapes without regions.
        /// </summary>
        public ShapeSectionGraphicsData(params ShapeSectionGraphicsData[] datas)
        {

            List<RegionData> list = new List<RegionData>();

            foreach (ShapeSectionGraphicsData data in datas)
            {

                if (data?.Regions == null)
                {
                    continue;
                }

                list.AddRange(data.Regions);

            }

            realsectionpolygons = list.ToArray();
        }



        /// <summary>
        /// Pairs regions by index, so data2 needs at least as many regions as data1. Each pair is
        /// blended by RegionData.InterpoleData into a new shape.
        /// </summary>
        public static ShapeSectionGraphicsData InterpoleDatas(ShapeSectionGraphicsData data1, ShapeSectionGraphicsData data2, double çarpan)
        {

            List<RegionData> list = new List<RegionData>();

            for (int i = 0; i < data1.realsectionpolygons.Length; i++)
            {

                RegionData region1 = data1.Regions[i];

                RegionData region2 = data2.Regions[i];

                RegionData interpolate = RegionData.InterpoleData(region1, region2, çarpan);

                list.Add(interpolate);

            }

            ShapeSectionGraphicsData shapedata = new ShapeSectionGraphicsData(list.ToArray());

            return shapedata;
        }


        /// <summary>
        /// Hands each index's regions from data1, data2 and alinfdata to RegionData.AlignRegion.
        /// The out values of each call are overwritten by the next call and are not returned.
        /// </summary>
        public static void AlingsDatas(ShapeSectionGraphicsData data1, ShapeSectionGraphicsData data2, ShapeSectionGraphicsData alinfdata, double çarpan, AlingVertical alingv, AlingHorizontal alingh)
        {

            double deltaAlign, align;

            for (int i = 0; i < data1.realsectionpolygons.Length; i++)
            {

                RegionData region1 = data1.Regions[i];

                RegionData region2 = data2.Regions[i];

                RegionData alingdata = alinfdata.Regions[i];

                RegionData.AlignRegion(region1, region2, alingdata, çarpan, alingv, alingh, out deltaAlign, out align);


            }
        }

        /// <summary>
        /// Exposes the array itself, so changes made through it affect this shape.
        /// </summary>
        public RegionData[] Regions
        {
            get
            {
                return realsectionpolygons;
            }
            set
            {
                realsectionpolygons = value;
            }
        }


        /// <summary>
        /// Translate, Scale and Transform change the regions in place and throw when no region
        /// array is set.
        /// </summary>
        public void Translate(Vector2d ofset)
        {
            foreach (RegionData reg in realsectionpolygons)
            {
                reg.Translate(ofset);
            }
        }

        public void Scale(Vector2d scale)
        {
            foreach (RegionData reg in realsectionpolygons)
            {
                reg.Scale(scale);
            }
        }

        public void Transform(MatrixDG matrix)
        {
            foreach (RegionData reg in realsectionpolygons)
            {
                reg.Transform(matrix);
            }
        }

        public void FlipCenterX(double? ylocation = null)
        {
            // Without a location the shape is mirrored about its own middle.
            double y = ylocation ?? (GetBound().Ymin + GetBound().Ymax) / 2;
            foreach (RegionData reg in realsectionpolygons)
            {
                reg.FlipCenterX(y);
            }
        }

        public void InvertDataPoints()
        {
            foreach (RegionData reg in realsectionpolygons)
            {
                reg.Invert();
            }
        }

        public void FlipCenterY(double? xlocation = null)
        {
            // For bounds with Xmin 2 and Xmax 10 the default mirror line is x = 6.
            double x = xlocation ?? (GetBound().Xmin + GetBound().Xmax) / 2;
            foreach (RegionData reg in realsectionpolygons)
            {
                reg.FlipCenterY(x);
            }
        }



        /// <summary>
        /// Kesiti docklar.
        /// </summary>
        public void Dock(GroupSections.PartsDockX dockx, GroupSections.PartsDockY docky)
        {



            // The bound is read once before any move. The X move leaves Y unchanged, so the Y
            // choice still works from correct values.
            SectionBound bounds = GetBound();

            // Left puts Xmin at 0 and Right puts Xmax at 0, so a shape spanning x 5..25 docked
            // Right moves by −25 to span −20..0. Any other X value leaves X unchanged.
            if (dockx is GroupSections.PartsDockX.Left)
            {
                Translate(new Vector2d(-1 * bounds.Xmin, 0));

            }
            else if (dockx is GroupSections.PartsDockX.Right)
            {
                Translate(new Vector2d(-1 * bounds.Xmax, 0));

            }

            // Bottom, Top and Middle move Ymin, Ymax or the vertical midpoint to 0; any other Y
            // value leaves Y unchanged.
            if (docky is GroupSections.PartsDockY.Bottom)
            {
                Translate(new Vector2d(0, -1 * bounds.Ymin));

            }
            else if (docky is GroupSections.PartsDockY.Top)
            {
                Translate(new Vector2d(0, -1 * bounds.Ymax));

            }
            else if (docky is GroupSections.PartsDockY.Middle)
            {
                Translate(new Vector2d(0, -1 * ((bounds.Ymin + bounds.Ymax) / 2)));

            }


        }


        public SectionBound GetBound()
        {

            // Returns an empty bound when there are no regions.
            if (realsectionpolygons == null || realsectionpolygons.Length == 0)
            {
                return default;
            }

            // If the regions yield no points at all, these start values are returned, with each
            // minimum above its maximum.
            double xmax = double.MinValue, ymax = double.MinValue, xmin = double.MaxValue, ymin = double.MaxValue;

            foreach (RegionData region in realsectionpolygons)
            {

                var points = region.GetPoints();

                foreach (var point in points)
                {

                    xmax = Math.Max(xmax, point.X);

                    ymax = Math.Max(ymax, point.Y);

                    xmin = Math.Min(xmin, point.X);

                    ymin = Math.Min(ymin, point.Y);
                }

            }

            return new SectionBound(xmin, xmax, ymin, ymax);
        }


        /// <summary>
        /// Each region is copied through RegionData.CreateCopy into a new array held by a new
        /// shape.
        /// </summary>
        public ShapeSectionGraphicsData CreateCopy()
        {

            RegionData[] regions = new RegionData[Regions.Length];

            for (int i = 0; i < Regions.Length; i++)
            {

                regions[i] = Regions[i].CreateCopy();

            }
            ShapeSectionGraphicsData döner = new ShapeSectionGraphicsData(regions);
            return döner;
        }



        /// <summary>
        /// Non-null curves from all regions are passed together to Curves3dBase.OrganiseSingleLoop,
        /// and each non-null group it returns becomes one SolidFaceBrep.
        /// </summary>
        public SolidFaceBrep[] CreateBrepface(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale, bool isaddhole = true)
        {

            List<Curves3dBase> faceadded = new List<Curves3dBase>();

            foreach (RegionData region in Regions)
            {

                Curves3dBase curve = region.CreateSolidCurve(origin, v1, v2, v2scale, v3scale);

                if (curve == null)
                {
                    continue;
                }

                faceadded.Add(curve);

            }

            Curves3dBase[] curvesfaces = faceadded.ToArray();

            Curves3dBase[][] singlecurves = Curves3dBase.OrganiseSingleLoop(curvesfaces);

            List<SolidFaceBrep> faces = new List<SolidFaceBrep>();

            foreach (Curves3dBase[] segments in singlecurves)
            {

                if (segments == null)
                {
                    continue;
                }
                SolidFaceBrep face = new SolidFaceBrep(segments);
                faces.Add(face);

            }


            return faces.ToArray();


        }



        public RegionEdgeBase[] GetAllEdges()
        {

            List<RegionEdgeBase> list = new List<RegionEdgeBase>();

            foreach (RegionData region in Regions)
            {
                list.AddRange(region.Edge);
            }

            return list.ToArray();
        }





        /// <summary>
        /// Tüm model uzunluğu dahil edilerek boundaryler belirlenir.
        /// </summary>
        public SectionBound CalculateBound()
        {

            // Unlike GetBound, this bound starts at 0 and uses the largest BoundaryReal width and
            // height over the regions. Widths 100 and 150 with heights 300 and 200 give 0..150 by
            // 0..300, and no regions give 0..0.
            double xmax = double.MinValue, ymax = double.MinValue, xmin = double.MaxValue, ymin = double.MaxValue;

            foreach (RegionData region in realsectionpolygons)
            {


                double xx, yy;
                region.GetMinMax(out xx, out yy);

                xmax = Math.Max(xmax, region.BoundaryReal.Width);

                ymax = Math.Max(ymax, region.BoundaryReal.Height);
            }

            if (xmax == double.MinValue || ymax == double.MinValue)
            {
                xmax = 0;
                ymax = 0;
            }

            return new SectionBound(0, xmax, 0, ymax);

        }

    }
}
