using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using System;
using System.Security.Cryptography;
using Poly2Tri;
namespace ZENTEZO.Mesh
{
    /// <summary>
    /// Pairs adjacent Poly2Tri triangles into four-point quads. stretchSum is the sum of angles
    /// reported for a candidate pair.
    /// </summary>
    public class QuadConverter
    {
        /// <summary>
        /// Convert the triangles of a polygon to Quads
        /// </summary>
        /// <param name="input">triangulated polygon</param>
        public Quad[] Convert(Polygon input)
        { return null; }
        /// <summary>
        /// Try to fuse triangles to create quads
        /// </summary>
        /// <param name="trgL">Left Triangle</param>
        /// <param name="trgR">Right Triangle</param>
        /// <param name="stretchSum">SumOfAngles</param>
        /// <param name="vertices">point array of four points</param>
        bool ConvertTriangleToQuad(Poly2Tri.DelaunayTriangle trgL, Poly2Tri.DelaunayTriangle trgR ,out double stretchSum , out Poly2Tri.TriangulationPoint[] vertices)
        {
            // Out parameters must be assigned on every path. On a false result vertices is null,
            // so check the bool before reading it.
            stretchSum = 0;
            vertices = null;
            return false; }
    }

    /// <summary>
    /// Holds four Poly2Tri points by reference, so a change to one TriangulationPoint shows in
    /// every quad that shares it.
    /// </summary>
    public class Quad
    {
        /// <summary>
        /// Point 1 
        /// </summary>
        public Poly2Tri.TriangulationPoint P1 { get; set; }
        /// <summary>
        /// Point 2
        /// </summary>
        public Poly2Tri.TriangulationPoint P2 { get; set; }
        /// <summary>
        /// Point 3
        /// </summary>
        public Poly2Tri.TriangulationPoint P3 { get; set; }
        /// <summary>
        /// Point 4
        /// </summary>
        public Poly2Tri.TriangulationPoint P4 { get; set; }
    }
}
