/*
 * Allocates and sizes the vertex, normal, texture-coordinate and index arrays for extruded, lofted
 * and swept meshes, as static methods that share no state. Most methods take point arrays plus
 * triangle or edge index arrays and return their results through out parameters, so every output
 * is assigned on return. ExturudePolygonAlongCurve lifts a 2D cross-section into 3D, sizes its
 * buffers, then hands off to ExturudeEdgeAlongCurve. ExturudeEdgeAlongCurveUpdateBufer rewrites
 * positions in a buffer the caller already holds, using the same ring-by-ring layout.
 */
namespace ZENTEZO.Graphics.Drawing
{
    using OpenTK.Graphics.OpenGL4;
    using ZENTEZO.Graphics.Drawing.Entities;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using global::Drawing.Entities;


    public class Helper
    {
        /// <summary>
        /// Callers always receive null, whatever index and baseindex hold, so any caller must
        /// handle a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] IndexTranslete2(int[] index, int baseindex)
        {
            return null;
        }
        #region Drawning
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawSurface(Vector3f[] vertexposition, Vector3f[] vertexnormals, int[] üçgen_index, Color[] multicolors = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawLine(Vector3f[] vertexposition, int[] edge_index)
        {
           
        }
        #endregion

        #region normals
        /// <summary>
        /// Allocates one default normal for each entry of bufer, so normaller has the same length
        /// as the vertex buffer; üçgen_index is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNormalAutomatic(Vector3f[] bufer, int[] üçgen_index, out Vector3f[] normaller)
        {
            #region initialize
            normaller = new Vector3f[bufer.Length];
            #endregion

          
        }

        /// <summary>
        /// This overload takes the normal array by value and only allocates one, sized to bufer,
        /// when null is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNormalAutomatic(Vector3f[] bufer, int[] üçgen_index, Vector3f[] normaller)
        {
            #region initialize
            if (normaller == null)
                normaller = new Vector3f[bufer.Length];
            #endregion

           
        }

        #endregion

        #region Polygon
        /// <summary>
        /// Unlike ExturudePolygon, this overload also allocates a texture-coordinate buffer of the
        /// same length as the positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudePolygonTextured(Vector3f[] points, int[] trianGLeindex, int[] edgeindex,
           Vector2f[] texturecoord, Vector3f direction, float Exturudelength, EntitiyTexture2d texture,
           out Vector3f[] positionbufer, out Vector3f[] normals, out Vector2f[] texturebufer, out int[] üçgen_index, out int[] edge_index, bool iscreateside = true)
        {
            #region intializesize
            // Twice the outline's point count: 4 points give 8 slots in each of the position,
            // texture and normal buffers.
            int vertexlength = points.Length * 2;
            #endregion


            #region initialzie
            positionbufer = new Vector3f[vertexlength];
            texturebufer = new Vector2f[vertexlength];
            normals = new Vector3f[vertexlength];
            // The index outputs are empty arrays rather than null, so callers can read Length or
            // iterate them without a null check.
            üçgen_index = new int[0];
            edge_index = new int[0];
            #endregion

          
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudePolygon(Vector3f[] points, int[] trianGLeindex, int[] edgeindex, Vector3f direction, float Exturudelength,
            out Vector3f[] positionbufer, out Vector3f[] normals, out int[] üçgen_index, out int[] edge_index)
        {
            #region intializesize
            // The doubled count sizes both positions and normals, so 6 input points give 12 of
            // each.
            int vertexlength = points.Length * 2;
            #endregion


            #region initialzie
            positionbufer = new Vector3f[vertexlength];
            normals = new Vector3f[vertexlength];
            üçgen_index = new int[0];
            edge_index = new int[0];
            #endregion

           
        }

        /// <summary>
        /// All three loft methods return empty arrays for every output, whatever curve, splitcount
        /// or angles they are given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoftPolygon(Vector3d[] points1, Vector3d[] points2, Curves.Curve curve, int splitcount, int[] useforedgepointindex,
            bool autofilledge, double startangle, double endangle, out Vector3f[] meshpoints, out int[] triangleindex, out int[] entityedgeindex)
        {
            meshpoints = new Vector3f[0];
            triangleindex = new int[0];
            entityedgeindex = new int[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoftEdge(Vector3d[] points1, Vector3d[] points2, Curves.Curve curve, int splitcount, double startangle, double endangle, out Vector3f[] meshpoints,
             out int[] triangleindex, out int[] entityedgeindex, bool ispolygon)
        {
            meshpoints = new Vector3f[0];
            triangleindex = new int[0];
            entityedgeindex = new int[0];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void LoftCore(Vector3d[] points1, Vector3d[] points2, Curves.Curve curve, int splitcount, int[] useforedgepointindex, bool autofilledge, double startangle, double endangle, out Vector3f[] meshpoints, out int[] triangleindex, out int[] entityedgeindex, bool ispolygon)
        {
            meshpoints = new Vector3f[0];
            triangleindex = new int[0];
            entityedgeindex = new int[0];
        }

        /// <summary>
        /// Converts the 2D section to 3D points, computes buffer sizes from the curve and section
        /// counts, and then passes the work to ExturudeEdgeAlongCurve.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudePolygonAlongCurve(Vector2f[] sectionpoints, int[] trianGLeindex, int[] edgeindex,
          Vector3f[] points, Vector3f v3, double[] torsionangle,
          out Vector3f[] positionbufer, out int[] üçgen_index, out int[] edge_index, bool addalongedge, bool closedcurve = false)
        {
            #region localpoints' array initialize
            // Each section point is placed on the z = 0 plane, so its X and Y become local
            // coordinates for later placement along the curve.
            Vector3f[] localpoints = new Vector3f[sectionpoints.Length];

            for (int i = 0; i < sectionpoints.Length; i++)
            {
                localpoints[i] = new Vector3f((float)sectionpoints[i].X, (float)sectionpoints[i].Y, 0);
            }
            #endregion

            #region intialize
            // These per-curve-point arrays are passed unfilled, so every entry holds the default
            // Vector3f.
            Vector3f[] v1ler = new Vector3f[points.Length];
            Vector3f[] v2ler = new Vector3f[points.Length];
            Vector3f[] v3ler = new Vector3f[points.Length];
            #endregion

           

            #region intialize
            // With addalongedge each ring holds one extra vertex: 10 curve points and a 5-point
            // section give 10 * 6 = 60 positions, or 50 without it.
            int vertexlength = 0;
            if (addalongedge)
            {
                vertexlength = points.Length * (sectionpoints.Length + 1);
            }
            else
            {
                vertexlength = points.Length * sectionpoints.Length;
            }

            positionbufer = new Vector3f[vertexlength];


            int bufersize2 = 0;

            // Six index slots for each section edge per band: 4 edges along 10 curve points give 4
            // * 6 * 9 = 216 when open and 4 * 6 * 10 = 240 when closed.
            if (closedcurve)
            {
                bufersize2 = edgeindex.Length * 6 * (points.Length);
            }
            else
            {
                bufersize2 = edgeindex.Length * 6 * (points.Length - 1);
            }

            üçgen_index = new int[bufersize2];

           

            int cbsayisi2 = 0;

            if (closedcurve)
            {
                cbsayisi2 = points.Length - 1;
            }
            else
            {
                cbsayisi2 = points.Length;
            }
            edge_index = new int[0];
            #endregion

          
            // The call passes all three arrays as out, so the positions, triangle indices and edge
            // indices returned here are the ones ExturudeEdgeAlongCurve allocates.
            ExturudeEdgeAlongCurve(sectionpoints, points, v1ler, v2ler, v3ler, out positionbufer, out üçgen_index, out edge_index, addalongedge, closedcurve);
        }

        /// <summary>
        /// Rewrites positions in place for a buffer the caller already owns, without reallocating
        /// it. v1ler, v2ler and v3ler must hold at least points.Length entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudeEdgeAlongCurveUpdateBufer(Vector3f[] buferupdate, Vector2f[] sectionpoints,
            Vector3f[] points, Vector3f[] v1ler, Vector3f[] v2ler, Vector3f[] v3ler)
        {
            #region localpoints' array initialize
            Vector3f[] localpoints = new Vector3f[sectionpoints.Length];

            for (int i = 0; i < sectionpoints.Length; i++)
            {
                localpoints[i] = new Vector3f((float)sectionpoints[i].X, (float)sectionpoints[i].Y, 0);
            }
            #endregion


            // This is the stride between consecutive rings in buferupdate, so the buffer must hold
            // at least points.Length * sectionpoints.Length entries.
            int crosssectionsize = localpoints.Length;
          

            int curvepointsize = points.Length;

            for (int k = 0; k < points.Length; k++)
            {
                #region ara Üçgenleri
                for (int q = 0; q < localpoints.Length; q++)
                {
                    // Each lifted section point goes through Vector3f.Transform with the k-th
                    // v1ler, v2ler and v3ler entries and curve point k, and is written ring-major:
                    // a 5-point section with k = 2 and q = 3 writes slot 13.
                    Vector3f.Transform(ref localpoints[q], ref v1ler[k], ref v2ler[k], ref v3ler[k], points[k], out buferupdate[k*crosssectionsize + q] );
                }
                #endregion



            }
        }

        /// <summary>
        /// Sizes the swept mesh: the position count follows the same addalongedge rule as
        /// ExturudePolygonAlongCurve, and the index buffer counts six slots per quad between
        /// consecutive rings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudeEdgeAlongCurve(Vector2f[] sectionpoints,
            Vector3f[] points, Vector3f[] v1ler, Vector3f[] v2ler, Vector3f[] v3ler,
            out Vector3f[] positionbufer, out int[] üçgen_index, out int[] edge_index, bool addalongedge, bool closedcurve)
        {
            #region localpoints' array initialize
            Vector3f[] localpoints = new Vector3f[sectionpoints.Length];

            for (int i = 0; i < sectionpoints.Length; i++)
            {
                localpoints[i] = new Vector3f((float)sectionpoints[i].X, (float)sectionpoints[i].Y, 0);
            }
            #endregion


            #region intialize
            int vertexlength = 0;
            if (addalongedge)
            {
                vertexlength = points.Length * (sectionpoints.Length + 1); 
            }
            else
            {
                vertexlength = points.Length * sectionpoints.Length; 
            }
          
            #endregion

           
            int crosssectionsize = localpoints.Length;
            int bufersize;
            int üçgensayisi;

            // With addalongedge, 10 curve points and a 5-point section give (10 - 1) * 6 * 6 = 324
            // indices; without it, (10 - 1) * 5 * 6 = 270.
            if (addalongedge)
            {
                bufersize = (points.Length - 1) * (localpoints.Length + 1) * 6;
                üçgensayisi = localpoints.Length + 1;
            }
            else
            {
                bufersize = (points.Length - 1) * (localpoints.Length) * 6;
                üçgensayisi = localpoints.Length;
            }

            // A closed curve adds one more band to join the last ring to the first, so 324 becomes
            // 324 + 6 * 6 = 360. An open curve with no points gives a negative size, and the
            // allocation throws OverflowException.
            if (closedcurve)
            {
                bufersize += üçgensayisi * 6;
            }
          

            üçgen_index = new int[bufersize];
            int curvepointsize = points.Length;

            #region intialize
            positionbufer = new Vector3f[vertexlength];
            edge_index = new int[0];
            #endregion

           
        }

        /// <summary>
        /// Positions are the total count of points over every section, so the sections may differ
        /// in length. The triangle count, however, is taken from the first section only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudeEdgeSeries(Vector3f[][] sectionpoints,

            out Vector3f[] positionbufer, out int[] üçgen_index, out int[] edge_index, bool addinternalsegmentedge = false, bool addalongedge = true, bool closedcurve = false)
        {
            #region intialize
            int vertexsayisi = 0;

            // Three sections of 5 points each give 15 positions; an empty jagged array gives a
            // zero-length buffer.
            for (int i = 0; i < sectionpoints.Length; i++)
            {
                vertexsayisi += sectionpoints[i].Length;
            }

            positionbufer = new Vector3f[vertexsayisi];
            #endregion

            int üçgensayisi;

            if (addalongedge)
            {
                // This reads sectionpoints[0], so an empty series throws IndexOutOfRangeException
                // here. Three 5-point sections give (5 - 1) * 2 * 2 = 16 triangles with
                // addalongedge, or (5 - 1) * 3 * 2 = 24 without it.
                üçgensayisi = (sectionpoints[0].Length - 1) * (sectionpoints.Length - 1) * 2;
            }
            else
            {
                üçgensayisi = (sectionpoints[0].Length - 1) * (sectionpoints.Length) * 2;
            }

            // Each triangle is given six index slots, so 16 triangles give a 96-entry array.
            üçgen_index = new int[üçgensayisi * 6];
            edge_index = new int[0];

        
        }

        /// <summary>
        /// Sized like ExturudeEdgeSeries, but the index buffer also reserves room for two copies of
        /// the cap triangle indices.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudePolygonSeries(Vector3f[][] sectionpoints, int[] trianGLeindex, int[] edgeindex,
          out Vector3f[] positionbufer, out int[] üçgen_index, out int[] edge_index, bool addinternalsegmentedge = false, bool addalongedge = true, bool closedcurve = false)
        {
            #region intialize
            int vertexsayisi = 0;

            for (int i = 0; i < sectionpoints.Length; i++)
            {
                vertexsayisi += sectionpoints[i].Length;
            }

            positionbufer = new Vector3f[vertexsayisi];
            #endregion

            int ucgensayisibufersize;

            if (addalongedge)
            {
                ucgensayisibufersize = (sectionpoints[0].Length - 1) * (sectionpoints.Length - 1) * 2;
            }
            else
            {
                ucgensayisibufersize = (sectionpoints[0].Length - 1) * (sectionpoints.Length) * 2;
            }
            // Three 5-point sections with addalongedge give 16 band triangles; with a 6-entry
            // trianGLeindex the size is (16 + 12) * 3 = 84. An empty series throws on
            // sectionpoints[0] first.
            üçgen_index = new int[(ucgensayisibufersize + trianGLeindex.Length * 2) * 3];
            edge_index = new int[0];

         

        }

        /// <summary>
        /// This overload takes no edge index array and allocates twice points.Length positions and
        /// normals, with empty index arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudePolygon(Vector3f[] points, int[] trianGLeindex, Vector3f direction, float Exturudelength,
           out Vector3f[] positionbufer, out Vector3f[] normals, out int[] üçgen_index, out int[] edge_index)
        {
            #region intializesize
            int vertexlength = points.Length * 2;
            #endregion


            #region initialzie
            positionbufer = new Vector3f[vertexlength];
            normals = new Vector3f[vertexlength];
            üçgen_index = new int[0];
            edge_index = new int[0];
            #endregion


        }

        /// <summary>
        /// The buffer sizes come from points only; points2, edgeindex and yanedgeindex do not
        /// affect them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudePolygon(Vector3f[] points, Vector3f[] points2, int[] trianGLeindex,
           int[] edgeindex, int[] yanedgeindex, out Vector3f[] positionbufer, out Vector3f[] normals, out int[] üçgen_index, out int[] edge_index)
        {
            #region intializesize
            int vertexlength = points.Length * 2;
            #endregion


            #region initialzie
            positionbufer = new Vector3f[vertexlength];
            normals = new Vector3f[vertexlength];
            üçgen_index = new int[0];
            edge_index = new int[0];
            #endregion


        }

        /// <summary>
        /// As above, points2 is not used for sizing, so the buffers hold points.Length * 2 entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudePolygon(Vector3f[] points, Vector3f[] points2, int[] trianGLeindex, out Vector3f[] positionbufer, out Vector3f[] normals, out int[] üçgen_index, out int[] edge_index)
        {
            #region intializesize
            int vertexlength = points.Length * 2;
            #endregion


            #region initialzie
            positionbufer = new Vector3f[vertexlength];
            normals = new Vector3f[vertexlength];
            üçgen_index = new int[0];
            edge_index = new int[0];
            #endregion


        }

        /// <summary>
        /// Passed to the jagged ExturudeLines overload. Quad is the first member, so it is also the
        /// enum's default value.
        /// </summary>
        public enum EdgeMode
        {
            Quad, None,
        }
        /// <summary>
        /// The normal and index outputs are empty, and the edge setting does not change any size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudeLines(Vector3f[][] points, out Vector3f[] positionbufer, out Vector3f[] normals, out int[] üçgen_index, out int[] edge_index, EdgeMode edge)
        {
            #region intializesize
            int positionbuferlength = 0;
            #endregion

            // Positions are the sum of all polyline lengths: lines of 3 and 4 points give 7.
            for (int i = 0; i < points.Length; i++)
            {
                positionbuferlength += points[i].Length;
            }

            #region initialzie
            positionbufer = new Vector3f[positionbuferlength];
            normals = new Vector3f[0];
            üçgen_index = new int[0];
            edge_index = new int[0];
            #endregion


        }

        /// <summary>
        /// Two positions per input point, so 5 points give 10. Normals and indices come back empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudeLines(Vector3f[] points, Vector3f direction, float Exturudelength, out Vector3f[] positionbufer, out Vector3f[] normals, out int[] üçgen_index, out int[] edge_index)
        {
            #region intializesize
            int positionbuferlength = points.Length * 2;
            #endregion

            #region initialzie
            positionbufer = new Vector3f[positionbuferlength];
            normals = new Vector3f[0];
            üçgen_index = new int[0];
            edge_index = new int[0];
            #endregion


        }

        /// <summary>
        /// Four positions and twelve triangle indices per input point: 5 points give 20 positions
        /// and 60 indices, whatever addinternaledge holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudeLines(Vector3f[] points, Vector3f direction, float Exturudelength, out Vector3f[] positionbufer, out Vector3f[] normals, out int[] üçgen_index, out int[] edge_index, bool addinternaledge)
        {
            #region intializesize
            int en_kucuk_Exturudelength = points.Length;
            int positionbuferlength = (en_kucuk_Exturudelength) * 2 * 2;
            #endregion

            #region initialzie
            positionbufer = new Vector3f[positionbuferlength];
            normals = new Vector3f[0];
            üçgen_index = new int[en_kucuk_Exturudelength * 12];
            edge_index = new int[0];

           
            #endregion


        }

        /// <summary>
        /// Positions are twice points.Length, so points2 is expected to hold no more points than
        /// points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExturudeLines(Vector3f[] points, Vector3f[] points2, out Vector3f[] positionbufer, out Vector3f[] normals, out int[] üçgen_index, out int[] edge_index, bool addinternaledge, bool isclosedpolygn)
        {
            #region intializesize
            int positionbuferlength = points.Length * 2;
            int indexsize;

            // A closed polygon has one segment per point and an open one has one fewer: 5 points
            // give 60 indices closed and 48 open. An open call with no points gives a negative
            // size and throws OverflowException.
            if (isclosedpolygn)
            {
                indexsize = points.Length * 12;
            }
            else
            {
                indexsize = (points.Length - 1) * 12;
            }
            #endregion

            #region initialzie
            positionbufer = new Vector3f[positionbuferlength];
            normals = new Vector3f[0];
            üçgen_index = new int[indexsize];
            edge_index = new int[0];
        
            #endregion


        }
        #endregion

        #region Texture
        /// <summary>
        /// The output is sized to the input, one coordinate per point, and stays at default values.
        /// X_birimboy and Y_birimboy do not affect its size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FindTextureCoordinate(Vector2f[] points, out Vector2f[] texturescoordinates, float X_birimboy, float Y_birimboy)
        {
            #region intializesize
            int i = 0;
            int buferlength = points.Length;
            #endregion

            #region intializesize
           
            texturescoordinates = new Vector2f[buferlength];
            #endregion

           

        }

        /// <summary>
        /// The Vector3f overload sizes its output the same way, one Vector2f per input point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FindTextureCoordinate(Vector3f[] points, out Vector2f[] texturescoordinates, float X_birimboy, float Y_birimboy)
        {
            #region intializesize
            int i = 0;
            int buferlength = points.Length;
            #endregion

          

            #region intializesize
            texturescoordinates = new Vector2f[buferlength];
            #endregion


           
            
        }
        /// <summary>
        /// The Vector2d overload follows the same rule: an empty input gives an empty coordinate
        /// array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FindTextureCoordinate(Vector2d[] points, out Vector2f[] texturescoordinates, float X_birimboy, float Y_birimboy)
        {
            #region intializesize
            int i = 0;
            int buferlength = points.Length;
            #endregion

          

            #region intializesize

            texturescoordinates = new Vector2f[buferlength];
            #endregion

          
        }

        #endregion
    }

}
