namespace ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake
{
    // Values the callers of EsdegerDepremEc8 set and read under these names.
    public partial class EsdegerDepremEc8
    {
        public int As1 { get; set; }

        public int BSr1 { get; set; }

        public int Kc1 { get; set; }

        public int Sad1 { get; set; }

        public int Sae1 { get; set; }

        public int Vt1 { get; set; }

        public int ksiX { get; set; }

        public int ksiY { get; set; }
    }
}
