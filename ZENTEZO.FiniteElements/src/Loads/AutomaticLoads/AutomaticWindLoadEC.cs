/*
 * Wind load type over AutomaticWindLoad where, as written, CreateAutomaticLoad adds no loads and
 * the force helpers return 0, null or a default vector; addPoints is the only step with logic.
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
    public class AutomaticWindLoadEC : AutomaticWindLoad
    {
        /// <summary>
        /// The angle goes to the AutomaticWindLoad constructor.
        /// </summary>
        public AutomaticWindLoadEC(double angle)
            : base(angle)
        {
        }

        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {

        }

        private void AssingLoad(SurfaceShape windsurface, Vector3d surfaceoutnormal,
            LoadCaseStatic pattern, Vector3d winddirection)
        {
           
        }

        private double calculate_Cf(SurfaceShape snowsurface, Vector3d surfaceoutnormal, Vector3d winddirection)
        {

            return 0;
        }

        private double[] CalculatePointsAndForces(Vector3d[] shapepointss)
        {
            return null;
        }

        /// <summary>
        /// Appends a point unless it equals the last one in the list by Vector3d.Equals, so only
        /// runs of repeats collapse: adding A, A, B, A leaves A, B, A.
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
