/*
 * Raises load values at points of a steep surface. ModifyLoad measures the angle between the
 * surface normal and global Z, and returns at once when that angle is below 60 degrees. Otherwise
 * it multiplies the value of each point that ContainHeight accepts against Surface1 by a factor
 * built from u1 and u2.
 */
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Loads.AutomaticLoads
{
    public partial class SnowDriftInfo
    {
        public SurfaceShape Surface1 { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ModifyLoad(Vector3d[] points, Vector3d pointssurfacenormal, float[] loadsvalue, float Pk0)
        {
            var dot = Math.Abs(Vector3d.Dot(pointssurfacenormal, new Vector3d(0, 0, 1)));
            var açı = Math.Acos(dot);
            var açıder = açı * 180 / Math.PI;

            double u2 = 10;
            double u1 = calculate_eurocodeu2u1ratio(açıder);

            // A horizontal surface, with normal (0, 0, 1), gives dot 1 and angle 0, so it returns
            // here with its loads unchanged.
            if (açıder < 60)
                return;

            for (int i = 0; i < Surface1.EdgeCount; i++)
            {
                for (int j = 0; j < points.Length; j++)
                {
                    if (ContainHeight(points[j], pointssurfacenormal, Surface1))
                    {
                        // With u1 = 2, n = 10 / 32 = 0.3125 and the factor is 1.625. The factor is
                        // applied once per edge of Surface1, so an accepted point is scaled
                        // EdgeCount times.
                        double n = u2 / Math.Abs((u2 - u1) * 4);
                        double loadraito = 1 + u1 * n;
                        loadsvalue[j] *= (float)loadraito;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ContainHeight(Vector3d po, Vector3d pointsurfacenormal, SurfaceShape surface)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double calculate_m(double açı)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double calculate_eurocodeu2u1ratio(double açı)
        {
            return 0;
        }
    }
}
