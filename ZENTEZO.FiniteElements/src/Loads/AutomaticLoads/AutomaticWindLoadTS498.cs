/*
 * Wind load type over AutomaticWindLoad with two array properties H and P; as written,
 * CreateAutomaticLoad and AssingLoad do nothing, simplifypolygons and CalculatePointsAndForces
 * return null, and interpolevec returns a default vector.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;

namespace ZENTEZO.FiniteElements.Loads.AutomaticLoads
{
    public class AutomaticWindLoadTS498 : AutomaticWindLoad
    {
        public AutomaticWindLoadTS498(double angle)
            : base(angle)
        {
        }

        public double[] H { get; set; }
        public double[] P { get; set; }

        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {

        }

        private void AssingLoad(SurfaceShape windsurface, Vector3d surfaceoutnormal,
            LoadCaseStatic pattern, Vector3d winddirection)
        {

        }

        private Vector3d[][] simplifypolygons(Vector3d[] points)
        {


            return null;
        }

        /// <summary>
        /// Returns 1 for any surface, normal and direction; none of the arguments is read.
        /// </summary>
        private double calculate_cp(SurfaceShape snowsurface, Vector3d surfaceoutnormal, Vector3d winddirection)
        {

            return 1;
        }

        private Vector3d[] CalculatePointsAndForces(
            Vector3d[] shapepoints,
            double h1, double h2, double P)
        {
            return null;

        }

        /// <summary>
        /// The point is added unless it equals the last one by Vector3d.Equals, so an empty list
        /// always takes it and adding A, A, B gives A, B.
        /// </summary>
        private void addPoints(List<Vector3d> list, Vector3d point)
        {
            if (list.Count == 0)
                list.Add(point);
            else
            {
                if (!list[list.Count - 1].Equals(point))
                {
                    list.Add(point);
                }
            }
        }
        private Vector3d interpolevec(Vector3d v1, Vector3d v2, double zvalue)
        {
            return default(Vector3d);
        }
    }
}
