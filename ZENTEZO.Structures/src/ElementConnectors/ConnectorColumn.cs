/*
 * Bundles one column with the single, continuous and mat foundations it may be joined to, plus a
 * clash tolerance and a same-node tolerance. Connect is the step that joins them. The constructor
 * takes all of these as arguments, and the same values can also be set through the public
 * properties.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.ElementConnectors
{
    public class ConnectorColumn
    {
        double clashtolerance;
        double samenodetolerance;

        #region properties

        public Column Column { get; set; }
        public FoundationSingle[] Fsingle { get; set; }
        public FoundationContinuous[] Fcont { get; set; }
        public MatSlab[] Fmat { get; set; }

        /// <summary>
        /// Distance used to decide that two elements clash. SameNodeTolerance below is the distance
        /// within which two nodes count as one.
        /// </summary>
        public double ClashCheckTolerance { get; set; }

        public double SameNodeTolerance { get; set; }



        #endregion properties

        #region Constructors



        /// <summary>
        /// Ana Ctor
        /// </summary>
        public ConnectorColumn(Column column, FoundationSingle[] foundasingles, FoundationContinuous[] foundaconts, MatSlab[] foundmats, double ClashCheckTolerance, double SameNodeTolerance)
        {
        }

        #endregion Constructors

        public void Connect()
        {
        }
    }
}
