/*
 * Joins a single foundation to the members of an element group, using a clash tolerance and a
 * same-node tolerance. Connect works on the instance's data, while ForceConnect is a static
 * shortcut for one column and one foundation.
 */
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FemModels;

namespace ZENTEZO.Structures.ElementConnectors
{
    public class ConnectorSingleFoundation
    {
        double clashtolerance;
        double samenodetolerance;

        #region properties

        public FoundationSingle Fsingle { get; set; }
        public ElementGroups Groups;
        public double ClashCheckTolerance { get; set; }

        public double SameNodeTolerance { get; set; }



        #endregion properties

        #region Constructors
        /// <summary>
        /// Ana Ctor
        /// </summary>
        public ConnectorSingleFoundation(FoundationSingle foundation, ElementGroups groups,double ClashCheckTolerance,double SameNodeTolerance)
        {
        }




        #endregion Constructors

        public void Connect()
        {
        }

        /// <summary>
        /// Static, so a given column frame can be joined to a foundation without building a
        /// connector or its groups.
        /// </summary>
        public static void ForceConnect(Frame column, FoundationSingle foundation, double SameNodeTolerance)
        {
        }
    }
}
