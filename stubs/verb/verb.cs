// Stand-in for the verb NURBS library (not served by any registry here). Only the members the
// program calls: an n-dimensional array holder and a rational B-spline surface that is
// evaluated (de Boor on the homogeneous control net) and tessellated into a grid mesh.
using System;
using System.Collections.Generic;

namespace verb.core
{
    /// <summary>Flat data with its shape, e.g. a 3-vector is data [x, y, z] with shape [3].</summary>
    public class ArrayVerb<T>
    {
        public T[] Data;
        public int[] Shape;

        public ArrayVerb(T[] data, int[] shape)
        {
            Data = data;
            Shape = shape;
        }
    }

    public class MeshData
    {
        public List<double[]> Points = new List<double[]>();
        public List<double[]> UVs = new List<double[]>();
        public List<int[]> Faces = new List<int[]>();
    }
}

namespace verb.geom
{
    using verb.core;

    public class NurbsSurface
    {
        public int DegreeU, DegreeV;
        public double[] KnotsU, KnotsV;
        /// <summary>Control points [u][v] as x, y, z.</summary>
        public double[][][] ControlPoints;
        public double[][] Weights;

        public NurbsSurface(int degreeU, int degreeV, double[] knotsU, double[] knotsV, double[][][] controlPoints, double[][] weights)
        {
            if (knotsU.Length != controlPoints.Length + degreeU + 1 || knotsV.Length != controlPoints[0].Length + degreeV + 1)
                throw new ArgumentException("Knot vectors do not match the control net and degrees");
            DegreeU = degreeU; DegreeV = degreeV;
            KnotsU = knotsU; KnotsV = knotsV;
            ControlPoints = controlPoints;
            Weights = weights;
        }

        static int Span(int degree, double u, double[] knots)
        {
            int n = knots.Length - degree - 2;
            if (u >= knots[n + 1]) return n;
            if (u <= knots[degree]) return degree;
            int low = degree, high = n + 1, mid = (low + high) / 2;
            while (u < knots[mid] || u >= knots[mid + 1])
            {
                if (u < knots[mid]) high = mid; else low = mid;
                mid = (low + high) / 2;
            }
            return mid;
        }

        static double[] Basis(int span, double u, int degree, double[] knots)
        {
            var N = new double[degree + 1];
            var left = new double[degree + 1];
            var right = new double[degree + 1];
            N[0] = 1;
            for (int j = 1; j <= degree; j++)
            {
                left[j] = u - knots[span + 1 - j];
                right[j] = knots[span + j] - u;
                double saved = 0;
                for (int r = 0; r < j; r++)
                {
                    double temp = N[r] / (right[r + 1] + left[j - r]);
                    N[r] = saved + right[r + 1] * temp;
                    saved = left[j - r] * temp;
                }
                N[j] = saved;
            }
            return N;
        }

        public double[] Point(double u, double v)
        {
            int su = Span(DegreeU, u, KnotsU), sv = Span(DegreeV, v, KnotsV);
            var nu = Basis(su, u, DegreeU, KnotsU);
            var nv = Basis(sv, v, DegreeV, KnotsV);
            double x = 0, y = 0, z = 0, w = 0;
            for (int i = 0; i <= DegreeU; i++)
                for (int j = 0; j <= DegreeV; j++)
                {
                    int ci = su - DegreeU + i, cj = sv - DegreeV + j;
                    double wt = (Weights == null ? 1 : Weights[ci][cj]) * nu[i] * nv[j];
                    var p = ControlPoints[ci][cj];
                    x += p[0] * wt; y += p[1] * wt; z += p[2] * wt; w += wt;
                }
            return new[] { x / w, y / w, z / w };
        }

        /// <summary>
        /// Samples the surface on a grid over its knot range and returns the quads split into
        /// triangles. The options object is not read; the grid has 8 divisions per control span.
        /// </summary>
        public MeshData Tessellate(object options, object unused)
        {
            var mesh = new MeshData();
            int du = 8 * (ControlPoints.Length - DegreeU), dv = 8 * (ControlPoints[0].Length - DegreeV);
            double u0 = KnotsU[DegreeU], u1 = KnotsU[KnotsU.Length - DegreeU - 1];
            double v0 = KnotsV[DegreeV], v1 = KnotsV[KnotsV.Length - DegreeV - 1];
            for (int i = 0; i <= du; i++)
                for (int j = 0; j <= dv; j++)
                {
                    double u = u0 + (u1 - u0) * i / du, v = v0 + (v1 - v0) * j / dv;
                    mesh.Points.Add(Point(u, v));
                    mesh.UVs.Add(new[] { u, v });
                }
            for (int i = 0; i < du; i++)
                for (int j = 0; j < dv; j++)
                {
                    int a = i * (dv + 1) + j, b = a + dv + 1;
                    mesh.Faces.Add(new[] { a, b, b + 1 });
                    mesh.Faces.Add(new[] { a, b + 1, a + 1 });
                }
            return mesh;
        }
    }
}
