/*
 * Ties one surface element to a set of frames. The surface, the frames and both tolerances come in
 * through the constructor, and Connect joins them.
 */
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.ElementConnectors
{
    public class ConnectorKaplama
    {
        #region properties

        /// <summary>
        /// These are public fields, not properties. Inside the constructor, its parameters of the
        /// same names hide them.
        /// </summary>
        public double ClashCheckTolerance;
        public double SameNodeTolerance;

        #endregion properties

        #region Constructors

        /// <summary>
        /// Ana Ctor
        /// </summary>
        public ConnectorKaplama(SurfaceElement kaplama, Frame[] frames, double ClashCheckTolerance, double SameNodeTolerance)
        {
        }

        #endregion Constructors

        public void Connect()
        {
        }


    }
}
