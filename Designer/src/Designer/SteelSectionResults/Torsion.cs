/*
 * Torsion result: IsYeterli holds only when torsion T is strictly below the capacity Tn, so equal
 * values fail.
 */
namespace Designer.SteelSectionResults
{
  public struct Torsion
    {
        public float T
        { get; set; }

        public float Tn
        { get; set; }

        public float Safe { get; set; }

        public bool IsYeterli
        {
            get
            {
                return T < Tn;
            }
        }
    }
}
