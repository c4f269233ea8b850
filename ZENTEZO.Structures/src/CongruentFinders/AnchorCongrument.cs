/*
 * Congruence test for one anchor bolt, built on ObjectCongrumetBase: the constructor takes the
 * anchor without storing it, IsEqual answers true for any other object and axes, and
 * AssingSameInfos changes nothing.
 */
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.CongruentFinders
{
    /// <summary>
    /// Anchor eşit olma durumları bulunur
    /// </summary>
    public class AnchorCongrument : ObjectCongrumetBase
    {
        #region Ctor
        public AnchorCongrument(AnchorBolt anchor)
        {



        }
        #endregion
        #region Overrides
        /// <summary>
        /// The result depends on neither argument, so every anchor compared here counts as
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
