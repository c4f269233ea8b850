/*
 * Defines what every grid kind shares: a given or automatic name, an id, the owning grid system,
 * and move, copy and compare hooks that derived grids override. IntersectInfiniteZentezo4 extends
 * this grid's start–end segment without limit and intersects it with another grid line, or with an
 * arc's full circle, in plan. ClassifieyGrid sorts a bounded grid into a GridType. It decides by
 * the grid's kind, by whether a line has a Curve, and by whether either end lies at Z == 0.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Windows;

namespace ZENTEZO.Structures.Grids
{
    /// <summary>
    /// Abstract Grid
    /// </summary>
    public abstract partial class Grid : UserMacroContainer, IMoveObject
    {

        /// <summary>
        /// Backing field for GridSytem. It is null until a grid system is assigned, which
        /// GetParentUpdateObject allows for.
        /// </summary>
        GridSystem _GridSystem = default;
        public GridSystem GridSytem
        {
            get => _GridSystem;
            set => _GridSystem = value;
        }

        /// <summary>
        /// Grids built with the parameterless constructor start with automatic naming and the
        /// placeholder label.
        /// </summary>
        internal bool isautoname = true;
        internal string label = "<Name>";
        internal int id;

        /// <summary>
        /// Excluded from serialization, so a deserialized grid has no copy reference.
        /// </summary>
        [NonSerialized]
        internal Grid copygrid;
        public Grid()
        {

        }

        /// <summary>
        /// A grid given a name keeps it: it is not named automatically.
        /// </summary>
        public Grid(string Label)
        {
            // Stores the argument directly and bypasses the Label setter, so a null here stays
            // null instead of becoming "Grid".
            label = Label;
            // A null name means none was given, so the grid falls back to automatic naming; a
            // derived grid built with "A" gets IsAutoname false.
            isautoname = Label == null;
        }
        public bool IsAutoname
        {
            get => isautoname;
            set => isautoname = value;
        }
        public string Label
        {
            get => label;
            set
            {
                // Assigning null stores "Grid", so a label set through this property never reads
                // null; assigning a label does not change IsAutoname.
                if (value == null)
                    value = "Grid";

                label = value;
            }
        }
        public int Id => id;


        /// <summary>
        /// Intersection of this grid with another grid
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public Vector2d IntersectInfiniteZentezo4(Grid grid)
        {
            // Only GridLine and GridArc are handled; any other argument, including null, falls
            // through to default(Vector2d).
            if (grid is GridLine)
            {
                var line = grid as GridLine;
                // Both segments are passed as XY vectors, so Z is dropped and the intersection is
                // found in plan.
                return GeometryUtil.IntersectInfiniteLine(Start.ToXY,End.ToXY, line.Start.ToXY, line.End.ToXY);
            }
            else if (grid is GridArc)
            {
                var arc = grid as GridArc;
                // Intersects this line with the arc's full circle, built from its centre and
                // radius.
                return IntersectUtil.IntersectLineArc(Start.ToXY, End.ToXY, arc.CenterVector2d, arc.Radious);

            }

            return default;
        }

        public override string ToString()
        {
            // ToString supplies the grid's display text, which is its label.
            return Label;
        }



        /// <summary>
        /// Called when Moving 
        /// </summary>
        /// <param name="data"></param>
        public virtual void Move(CopyData data)
        {
        }

        /// <summary>
        /// An explicit implementation: the grid reports itself as a grid object only when reached
        /// through IMoveObject.
        /// </summary>
        MoveMode IMoveObject.Mode => MoveMode.GridObject;

        /// <summary>
        /// called when moving two elements 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="gridofset"></param>
        /// <param name="isaddundoredo"></param>
        public virtual object[] MoveWithElements(CopyData data, double gridofset, bool isaddundoredo)
        {
            return default;
        }
        /// <summary>
        /// To record object edite
        /// </summary>
        /// <returns></returns>
        public virtual object GetParentUpdateObject()
        {
            // Returns the owning structure as the object whose edit is recorded, or null when no
            // grid system is set.
            return GridSytem?.Structure;
        }





        public virtual MoveInfo MoveInfo => null;
        /// <summary>
        /// return CopyProperties Grid
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal virtual Grid CreateCopy(CopyData data)
        {
            return default;
        }

        public virtual Grid CreateCopyProperties()
        {
            return default;
        }


        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public virtual bool IsSame(Grid grid)
        {
            return true;
        }

        /// <summary>
        /// Is grid Bond 
        /// </summary>
        public virtual bool Bounded => true;



        public GridType ClassifieyGrid()
        {
            // An unbounded grid is not classified and gets default, which is GridType.X, the same
            // as a bounded straight line. A bounded grid of any other kind gets the same value.
            if (Bounded)
            {
                if (this is GridLine)
                {
                    var line = this as GridLine;
                    // A line with no curve counts as an X grid, and one with a curve as a Y grid.
                    if (line.Curve == null)
                    {
                        // A single end at Z == 0 marks the original grid: start Z 0 and end Z 3
                        // gives XOriginal, while both ends at 3 gives X.
                        if (line.Start.Z == 0 || line.End.Z == 0)
                            return GridType.XOriginal;

                        return GridType.X;
                    }
                    else
                    {
                        if (line.Start.Z == 0 || line.End.Z == 0)
                            return GridType.YOriginal;

                        return GridType.Y;
                    }
                }
                else if (this is GridArc)
                    return GridType.XN;

                else if (this is CurveGrid)
                    return GridType.YN;

            }


            return default;
        }
    }


    /// <summary>
    /// The default value is X, because it is the first member.
    /// </summary>
    public enum GridType
    {
        X, XOriginal, XN, Y, YOriginal, YN
    }
}
