/*
 * Finds which structure elements and groups lie at a grid line, which grid lines an object lies
 * on, and which active grids meet a given line. The element and grid searches share one test. The
 * lowest corner, centre and highest corner of a box each count as a hit when their signed distance
 * to the grid's plane lies strictly between -gridofset and gridofset, and results are ordered by
 * hit count, fewest first. Result pairs a grid with a found object and builds a transform from the
 * grid's old and new end points. GridLineMoveFilter rewrites a move to land a set distance off a
 * plane, and GridIntersectPoint holds the grids meeting at one point.
 */
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using System;
using System.Linq;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Tools.CopyOperations;

namespace ZENTEZO.Structures.Grids
{
    public static class GridHelper
    {


        /// <summary>
        /// Takes every element of the grid's structure, plus the groups that are StructureGroup
        /// instances (the others become null and drop out), and passes them to FindElements.
        /// </summary>
        public static Result[] CalculateGridElementInfo(GridLine grid,double gridofset)
        {
            var elements = grid.Structure.Elements.ToArray();

            var moveobjects = grid.Structure.Groups
                                            .Select(m => m as StructureGroup)
                                            .OfType<StructureGroup>()
                                            .ToArray();

            return FindElements(grid, gridofset, elements, moveobjects);
        }

        public static Result[] FindElements(GridLine grid,
                                            double gridofset,
                                            StructureElement[] elements,
                                            StructureGroup[] groups)
        {
            // Each element's three points are read once and measured against the plane. Example
            // with gridofset 0.5 and distances 0.2, 1.0 and -0.3: min and max hit, the centre
            // misses, sum 2. A gridofset of zero or less matches nothing, since the bounds are
            // strict. m.m.m.m.m unwraps the nested anonymous objects back to the element, and the
            // as-cast gives null for an element that is not an IMoveObject.
            Result[] results1 = elements

                        .Select(m => new { m, m.CenterOfGravity, m.MinPoint, m.MaxPoint })

                        .Select(m => new
                        {
                            m,
                            mind = grid.Plane.GetDistance(m.MinPoint),
                            cgd = grid.Plane.GetDistance(m.CenterOfGravity),
                            maxd = grid.Plane.GetDistance(m.MaxPoint),
                        })

                        .Select(m => new
                        {
                            m,
                            mind = m.mind < gridofset && m.mind > -gridofset,
                            cgd = m.cgd < gridofset && m.cgd > -gridofset,
                            maxd = m.maxd < gridofset && m.maxd > -gridofset,
                        })

                        .Select(m => new
                        {
                            m,
                            sum = (m.mind ? 1 : 0) + (m.cgd ? 1 : 0) + (m.maxd ? 1 : 0)
                        })

                        .Where(m => m.sum > 0)
                        .OrderBy(m => m.sum)
                        .Select(m => m.m.m.m.m)
                        .Select(m => new Result() { MainGrid = grid, MoveObject = m as IMoveObject })
                        .ToArray();

            // Group members get the same test, then one entry per StructureElementGroup, so each
            // constrained group appears once.
            Result[] results2 = groups
                        .SelectMany(m => m.Elements)

                        .Select(m => new { m, m.CenterOfGravity, m.MinPoint, m.MaxPoint })

                        .Select(m => new
                        {
                            m,
                            mind = grid.Plane.GetDistance(m.MinPoint),
                            cgd = grid.Plane.GetDistance(m.CenterOfGravity),
                            maxd = grid.Plane.GetDistance(m.MaxPoint),
                        })

                        .Select(m => new
                        {
                            m,
                            mind = m.mind < gridofset && m.mind > -gridofset,
                            cgd = m.cgd < gridofset && m.cgd > -gridofset,
                            maxd = m.maxd < gridofset && m.maxd > -gridofset,

                        })

                        .Select(m => new
                        {
                            m,
                            sum = (m.mind ? 1 : 0) + (m.cgd ? 1 : 0) + (m.maxd ? 1 : 0)

                        })

                        .Where(m => m.sum > 0)
                        .OrderBy(m => m.sum)
                        .Select(m => m.m.m.m.m)
                        .GroupBy(m => m.StructureElementGroup).Select(m => m.First())
                        .Select(m => new Result() { MainGrid = grid, MoveObject = m })
                        .ToArray();

            // Direct elements come first, then group entries, each part in its own
            // fewest-hits-first order. Concat does not merge an element found both directly and
            // through a group.
            return results1.Concat(results2).ToArray();
        }

        /// <summary>
        /// The reverse search: grid lines from system whose planes the object's box touches, by the
        /// same three-point test and in the same order. For an object that is not a
        /// StructureElement all three points are the origin, so a grid matches only when its plane
        /// passes within gridofset of the origin, and it then scores 3.
        /// </summary>
        public static GridLine[] FindGrids(GridLine[] system, double gridofset, IMoveObject mov)
        {
            var results = system
                        .Select(m => new { m, m.Plane })

                        .Select(m => new
                        {
                            m,
                            mind = m.Plane.GetDistance(mov.GetBound().Min) < gridofset && m.Plane.GetDistance(mov.GetBound().Min) > -gridofset,
                            cgd = m.Plane.GetDistance(mov.GetBound().Center) < gridofset && m.Plane.GetDistance(mov.GetBound().Center) > -gridofset,
                            maxd = m.Plane.GetDistance(mov.GetBound().Max) < gridofset && m.Plane.GetDistance(mov.GetBound().Max) > -gridofset,
                        })

                        .Select(m => new
                        {
                            m,
                            sum = (m.mind ? 1 : 0) + (m.cgd ? 1 : 0) + (m.maxd ? 1 : 0)
                        })

                        .Where(m => m.sum > 0)
                        .OrderBy(m => m.sum)
                        .Select(m => m.m.m.m)
                        .ToArray();

            return results;
        }

        /// <summary>
        /// Lowest corner, centre and highest corner of the object's box (an element's bounding
        /// box; a point at the origin for any other object).
        /// </summary>
        static (Vector3d Min, Vector3d Center, Vector3d Max) GetBound(this IMoveObject mov)
        {
            var element = mov as StructureElement;
            return element == null ? default : (element.MinPoint, element.CenterOfGravity, element.MaxPoint);
        }

        /// <summary>
        /// For each connection point of the grid, collects the other grids met there that are
        /// active, cast to GridLine. Duplicates are kept: a grid met at two points appears twice.
        /// </summary>
        public static GridLine[] findconnectedgrids(GridLine grid)
        {
           return grid
                 .ConnectionPoints
                 .Select(m => new { point = m, aks1 = m.GetGridPoints(grid).ToArray() })
                 .SelectMany(m => m.aks1.Select(n => new { point = m.point, aks = n }))
                 .Where(m => m.aks.IsActive)
                 .Select(m => m.aks as GridLine)
                 .ToArray();
        }
    }
    #region Result
    /// <summary>
    /// Pairs a grid with one object found near it.
    /// </summary>
    public class Result
    {
        public GridLine MainGrid { get; set; }

        /// <summary>
        /// Follows the grid line from its old end points to its new ones. If the normalized
        /// directions compare equal, the result is a translation by the shift of the first point,
        /// multiplied on the left of currenttransform. Otherwise it is built from translations by
        /// the point where the old and new infinite lines cross and by its negative, around a Z
        /// turn of -rad. currenttransform is then multiplied on the left of that.
        /// </summary>
        public MatrixDG CreateTransformation(Vector2d maingridnewfirst,
                                             Vector2d maingridnewend,
                                             Vector2d maingridoldfirst,
                                             Vector2d maingridoldend,
                                             MatrixDG currenttransform)
        {
            Vector2d move;
            Vector2d mainslidenew = (maingridnewend - maingridnewfirst).Normalize();
            Vector2d mainslideold = (maingridoldend - maingridoldfirst).Normalize();

            if (Vector2d.Equals(mainslidenew, mainslideold))
            {
                // Example: old line (0,0)-(10,0) and new line (0,2)-(10,2) share a direction, so
                // the move is (0,2).
                move = (maingridnewfirst - maingridoldfirst);
                return MatrixDG.CreateTranslateMatrix(new Vector3d(move, 0)) * currenttransform;
            }

            double rad = mainslidenew.GetAngleTo(mainslideold);

            // When this is null, .Value below throws, and the catch returns currenttransform
            // unchanged; any other exception in the block does the same.
            Vector2d? rotationpoint = GeometryUtil.IntersectInfiniteLine(
                                                        maingridnewfirst,
                                                        maingridnewend,
                                                        maingridoldfirst,
                                                        maingridoldend);

            try
            {
                MatrixDG transformationtotranspose = MatrixDG.CreateTranslateMatrix(new Vector3d(rotationpoint.Value, 0));

                MatrixDG newtransform = transformationtotranspose;

                newtransform = MatrixDG.RotationZ(-1 * rad) * newtransform;

                newtransform = MatrixDG.CreateTranslateMatrix(new Vector3d(-rotationpoint.Value, 0)) * newtransform;

                newtransform = currenttransform * newtransform;

                return newtransform;
            }
            catch (Exception)
            {
                return currenttransform;
            }
        }

        /// <summary>
        /// Returns the first grid line, across MainGrid's connections, whose Axis differs from
        /// MainGrid's, or null if there is none.
        /// </summary>
        private GridLine SelectSecondmaingrid()
        {
            return MainGrid
                    .Connections
                    .Select(m => m.GridLines.Where(c => c.Axis != MainGrid.Axis).FirstOrDefault())
                    .Where(m => m != null)
                    .FirstOrDefault();
        }

        public IMoveObject MoveObject;
    }
    #endregion
    #region GridLineMovefilter
    /// <summary>
    /// Turns any move into a plain translation that puts the moved point at a set distance from
    /// Plane.
    /// </summary>
    public class GridLineMoveFilter : TransFormFilter3d
    {
        double ofset;
        #region Constructors
        /// <summary>
        /// The constructor stores ofset directly, so the Ofset range check does not apply to it.
        /// </summary>
        public GridLineMoveFilter(PlaneD plane, double ofset) : base() 
        {
            Plane = plane;
            this.ofset = ofset;
        }
        #endregion

        #region Properties
        public PlaneD Plane { get; set;}

        public double Ofset
        {
            get
            { 
                return ofset; 
            }
            // Values below 0.00001 or above 10 are ignored and the old value stays.
            set
            {
                if (value < 0.00001)
                {

                }
                else if (value > 10)
                {

                }
                else
                {
                    ofset = value;
                }
            } 
        }
        #endregion

        #region Methods
        public override bool IsCreateTransForm(Vector3d point)
        {
            return true;
        }

        public override void Transform(MatrixDG matris)
        {
            // If GetClosestPointTo projects onto the plane and GetPoint1 lies on it, the target is
            // d moved ofset times the normal to the side of the plane opposite the current
            // translation. Example: plane z = 0 with normal (0,0,1), translation (3,4,5) and ofset
            // 0.5 give d = (3,4,0) and a negative dot, so the target is (3,4,-0.5) and the
            // translation is (0,0,-5.5).
            var d = Plane.GetClosestPointTo(matris.Translation);

            Vector3d vec1 = Plane.GetNormalVector();
            Vector3d vec2 = Plane.GetPoint1() - matris.Translation;
            vec2 = vec2.Normalize();
            double dot = vec1.Dot(vec2);

            if (dot < 0)
            {
                vec1 *= -ofset;
            }
            else
            {
                vec1 *= ofset;
            }

            MatrixDG mat = MatrixDG.CreateTranslateMatrix(d + vec1 - matris.Translation);

            // The incoming matrix is overwritten with the translation from its old translation
            // point to the target.
            matris.Assign(mat);
        }

        #endregion

    }
    #endregion
    #region GridIntersectPoint
    /// <summary>
    /// Holds one point where grids meet and the grids that meet there; both are fixed at
    /// construction.
    /// </summary>
    public class GridIntersectPoint
    {
        public Vector3d ConnectionPoint { get; }

        public GridIntersectPoint(Grid[] aks, Vector3d connectionpoint)
        {
            Grids = aks;
            ConnectionPoint = connectionpoint;
        }

        /// <summary>
        /// The grids that meet at the point.
        /// </summary>
        public Grid[] Grids { get; }

        /// <summary>
        /// Recomputed on every read; grids that are not GridLine are left out.
        /// </summary>
        public GridLine[] GridLines => Grids.OfType<GridLine>().ToArray();

        /// <summary>
        /// The other grids met at the point.
        /// </summary>
        public Grid[] GetGridPoints(Grid grid) => Grids.Where(g => g != grid).ToArray();

        /// <summary>
        /// Tests the ray against a sphere of the given radius centred on ConnectionPoint, converted
        /// to single precision, and returns the nullable library result as is.
        /// </summary>
        public float? Isıntersect(Ray ray, float sphereradius)
        {
            var k = ray.Intersects(new BoundingSphere(ConnectionPoint.ToVector3f(), sphereradius));
            return k;
        }

        /// <summary>
        /// The same test in double precision, with RayD and BoundingSphereD.
        /// </summary>
        public double? Isıntersect(RayD ray, double sphereradius)
        {
            var k = ray.Intersect(new BoundingSphereD(ConnectionPoint, sphereradius));
            return k;
        }
    }
    #endregion
}
