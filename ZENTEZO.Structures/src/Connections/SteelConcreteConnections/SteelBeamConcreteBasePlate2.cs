/*
 * A second connection on SteelBeamConcreteConenctionBase, matching SteelBeamConcreteBasePlate
 * member for member. It takes its members, parameters and creation order from the base. Its
 * SetPartsInner, SetDefaults, SetConstraint and CreateSampleConnection overrides have empty
 * bodies, so it adds no parts or defaults, and GetFemModelInfoInner returns null.
 */
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.StructureElements;

 
using ZENTEZO.Structures.Connections.Connectors;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    /// <summary>
    /// this is a type of connection 
    /// </summary>
    public class SteelBeamConcreteBasePlate2 : SteelBeamConcreteConenctionBase
    {



        #region Public

        /// <summary>
        /// Set the Parts in this Derived type connection 
        /// </summary>
        public override void SetPartsInner()
        {

        }

        public override void SetDefaults()
        {

        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }


        public override void CreateSampleConnection()
        {


        }

        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
         
            return null;
        }
        #endregion


    }

}
