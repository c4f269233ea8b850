/*
 * Holds one mutable public double, PlasticMoment, and has no behaviour.
 */
namespace ZENTEZO.FiniteElements.Elements
{
    public class PlasticHinge
    {
        public double PlasticMoment;
    }
}
