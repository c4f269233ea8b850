using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads
{
    /// <summary>
    /// Body force on a finite element (its self weight): a force per unit of the element given
    /// as a vector in the chosen coordinate system.
    /// </summary>
    public class LoadBodyForce : LoadTek
    {
        public FiniteElement Element { get; set; }

        public Vector3d Vector { get; set; }

        public Csys Csys { get; set; }
    }

    /// <summary>
    /// Coordinate system a load is given in.
    /// </summary>
    public enum Csys
    {
        Global,
        Local
    }
}
