/*
 * Rewrites a move matrix's fourth row to (0, 0, -Plane.D), keeping its w, so that row's X and Y
 * become zero.
 */
using System.Windows;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Tools.CopyOperations;

namespace ZENTEZO.Structures.Grids
{
    public class StoryMoveFilter : TransFormFilter3d
    {
        #region Constructors

        public StoryMoveFilter(PlaneD plane):base()
        {
            Plane =plane;
        }

        #endregion

        #region Properties
        public PlaneD Plane { get; set; }
        #endregion

        #region Methods
        public override bool IsCreateTransForm(Vector3d point)
        {
            return true;
        }

        public override void Transform(MatrixDG matris)
        {
            // For a plane with normal +Z written as z + D = 0, D = -3 gives z = 3.
            double z = -Plane.D;

            var point = new Vector3d(0, 0, z);

            matris.row3 = new Vector4d(point.X, point.Y, point.Z, matris.row3.w);
        }

        #endregion

    }
}
