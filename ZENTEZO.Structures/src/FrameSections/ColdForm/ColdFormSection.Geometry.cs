/*
 * ColdFormSection is the abstract base for the cold-formed section classes. This part holds a
 * helper that finds the smallest X and Y in a list of 2D points, a region-edge getter that returns
 * null and a protected constructor.
 */
using CoreApi.Design.SectionClass;
using SectionDesigner;
using SectionDesigner.ModelingInfo;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using System.Collections.Generic;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public abstract partial class ColdFormSection : GeometricSection
    {

        /// <summary>
        /// Returns 0 and 0 for an empty list. Otherwise it starts from the first point and keeps
        /// each smaller coordinate, so (3,1), (2,4) gives minX 2 and minY 1.
        /// </summary>
        private void GetMinCoordinates(List<Vector2d> points, out double minX, out double minY)
        {
            minX = 0;
            minY = 0;
            if (points.Count > 0)
            {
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

        /// <summary>
        /// Returns null whatever isInner is, so callers must handle a null array.
        /// </summary>
        private RegionEdgeBase[] GetRegionEdges(bool isInner)
        {
            return null;
        }

        protected ColdFormSection()
        {
        }
    }
}
