using System.Linq;

namespace ZENTEZO.Structures.Designers.Connection2
{
    public static class DesingConstant
    {
        /// <summary>
        /// These defaults are set once, before first use. The setters are public, so a National
        /// Annex value assigned later replaces the default for every caller in the process.
        /// </summary>
        static DesingConstant()
        {
            Ym0 = 1.0;
            Ym1 = 1.0;
            Ym2 = 1.25;
            Ym3 = 1.25;
            Ym3_Ser = 1.1;
            Ym4 = 1.0;
            Ym5 = 1.0;
            Ym6_ser = 1.0;
            Ym7 = 1.1;
        }

        //Ym resistance factors, which are given in the National Annex, may be chosen for each type of failure as follows:
        //The value of Ym2 may be changed in the National Annex
        public static double Ym0 { get; set; }
        public static double Ym1 { get; set; }
        public static double Ym2 { get; set; }

        public static double Ym3 { get; set; }

        /// <summary>
        /// (Elastic analysis):
        /// Ym3_Ser = Sliping
        /// </summary>
        public static double Ym3_Ser { get; set; }
        public static double Ym4 { get; set; }
        public static double Ym5 { get; set; }
        public static double Ym6_ser { get; set; }
        public static double Ym7 { get; set; }


        /// <summary>
        /// Distance of plastic neutral axis from the center line of plate
        /// Plate stifness model to yeild line model factor
        /// </summary>
        public static double yc { get; set; }


    }
}
