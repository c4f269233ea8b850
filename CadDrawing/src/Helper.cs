/*
 * Static geometry helpers on Vector3d points. Two methods rebuild a point as a weighted sum of new
 * axes through the private Row and Axes structs, where Row * Axes is that sum. SortListVector
 * sorts points in place by one coordinate, with the other breaking ties. existsamecoord finds the
 * first point near a given x or y. The methods share no state.
 */
using System;
using System.Collections.Generic;

using ZENTEZO.Graphics;
namespace CadDrawing
{
    public partial class Helper
    {

        /// <summary>
        /// Divides the point's x by the x of v1current × v2current, its y by v2current.y and its z
        /// by v1current.z, then weights v1new, v2new and v1new × v2new by the results. Example:
        /// v1current (1,0,4) and v2current (0,1,0) give a cross product whose x is -4, so point
        /// (8,3,4) gives the weights (-2,3,1). A zero divisor gives infinity or NaN, as double
        /// division does.
        /// </summary>
        public static Vector3d ChangeAxisSystem(Vector3d  v1current,Vector3d v2current,Vector3d v1new,Vector3d v2new,Vector3d point)
        {
            var yv= (Vector3d.Cross(v1new, v2new));
            Vector3d currentZ=Vector3d.Cross(v1current, v2current);
            return V2T(point.x / currentZ.x , point.y / v2current.y, point.z/(v1current.z)) * V2(v1new, v2new, yv);

        }
        /// <summary>
        /// A row (x, y, z) times the matrix of the axes v1, v2, v3 as rows: x v1 + y v2 + z v3.
        /// </summary>
        static Row V2T(double x, double y, double z) => new Row { x = x, y = y, z = z };
        static Axes V2(Vector3d v1, Vector3d v2, Vector3d v3) => new Axes { v1 = v1, v2 = v2, v3 = v3 };
        struct Row
        {
            public double x, y, z;
            public static Vector3d operator *(Row r, Axes a) => a.v1 * r.x + a.v2 * r.y + a.v3 * r.z;
        }
        struct Axes
        {
            public Vector3d v1, v2, v3;
        }

        /// <summary>
        /// Uses the point's own coordinates as the weights; the two current axes are not read.
        /// </summary>
        public static Vector3d ChangeAxisSystemNormal(Vector3d v1current, Vector3d v2current, Vector3d v1new, Vector3d v2new, Vector3d point)
        {
            var yv = (Vector3d.Cross(v1new, v2new));
            return V2T(point.x , point.y , point.z ) * V2(v1new, v2new, yv);

        }


        /// <summary>
        /// The primary coordinate is compared exactly. On equal primary values, the secondary
        /// coordinate is compared exactly too. The desc cases swap the lambda parameters to reverse the
        /// order.
        /// </summary>
        public static void SortListVector(List<Vector3d> points,vectorsorttype sorttype)
        {
            // Any sorttype outside the four cases leaves the list untouched. Example for ascx:
            // (1,2), (1,1), (0,5) become (0,5), (1,1), (1,2); descx gives the reverse order.
            switch(sorttype)
            {
                case vectorsorttype.ascx:
                    points.Sort((a, b) =>  a.x < b.x ? -1 : (a.x == b.x? ( a.y == b.y ? 0: a.y > b.y ?1:-1 )  : 1 ));
                    break;
                case vectorsorttype.ascy:
                    points.Sort((a, b) => a.y < b.y ? -1 : (a.y == b.y ? (a.x == b.x ? 0 : a.x > b.x ? 1 : -1) : 1));
                    break;
                case vectorsorttype.descx:
                    points.Sort((b, a) => a.x < b.x ? -1 : (a.x == b.x ? (a.y == b.y ? 0 : a.y > b.y ? 1 : -1) : 1));
                    break;
                case vectorsorttype.descy:
                    points.Sort((b, a) => a.y < b.y ? -1 : (a.y == b.y ? (a.x == b.x ? 0 : a.x > b.x ? 1 : -1) : 1));
                    break;


            }


        }

        /// <summary>
        /// Returns the index of the first point whose x (when isx) or y lies within
        /// toleranceexistsame of coord, bounds included. It returns null when nothing matches or
        /// the list is empty. Example: coord 10, tolerance 2 and x values 5, 11.5, 12 give 1.
        /// </summary>
        public static int? existsamecoord(List<Vector3d> list,double coord,bool isx, int toleranceexistsame)
        {


            for (int i = 0; i < list.Count; i++)
            {
                if (Math.Abs( (isx? list[i].x:list[i].y) - coord)<= toleranceexistsame)
                    return i;

            }
            return null;
        }
        public static int? existsamecoord(Vector3d [] list, double coord,bool isx, int toleranceexistsame)
        {


            for (int i = 0; i < list.Length; i++)
            {
                if (Math.Abs((isx ? list[i].x : list[i].y) - coord) <= toleranceexistsame)
                    return i;

            }
            return null;
        }
    }
}
