/*
 * Tension result: adequate (IsYeterli) only when demand T is strictly below T_Kırılma.
 */
namespace Designer.SteelSectionResults
{ 
    public struct Tension
    {
        public float N { get; set; }

        public float T { get; set; }

        public float T_Kırılma { get; set; }

        public float Safe { get; set; }

        public bool IsYeterli => T < T_Kırılma;
    }
}
