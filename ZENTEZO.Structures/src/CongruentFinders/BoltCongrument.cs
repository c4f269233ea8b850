/*
 * Congruence test for one bolt connector, built on ObjectCongrumetBase: the constructor takes the
 * bolt without storing it, IsEqual answers true for any object and axes, and AssingSameInfos
 * leaves everything unchanged.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.CongruentFinders
{
    /// <summary>
    /// Bolt eşit olma durumlarını bulunur
    /// </summary>
    public class BoltCongrument : ObjectCongrumetBase
    {
        #region Ctor
        public BoltCongrument(BoltConnector bolt)
        {
         


        }
        #endregion
        #region Overrides
        /// <summary>
        /// The result ignores other, axis1 and axis2, so any two bolts compared here count as
        /// congruent.
        /// </summary>
        public override bool IsEqual(ObjectCongrumetBase other, CongruentAxis axis1, CongruentAxis axis2)
        {
            return true;
        }

        public override void AssingSameInfos(ObjectCongrumetBase[] sameothers)
        {

        }
        #endregion
    }
}
