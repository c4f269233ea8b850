using System;
using System.Linq;
using System.IO;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    public class BuildInfo
    {
        public int KAT { get; set; }
        public int KOL { get; set; }
        public float CDEP { get; set; }
        public float CDEPa { get; set; }
        public float YTIPI { get; set; }
        public float YTIPIy { get; set; }
        public float YONEM { get; set; }
        public float TZEM { get; set; }
        public float Tza { get; set; }
        public float HYK { get; set; }
        public int LX { get; set; }
        public int LY { get; set; }
        public int LIMDO { get; set; }
        public int LIMKI { get; set; }
        public int LIMKO { get; set; }
        public float H0 { get; set; }
        public float H0y { get; set; }
        public float LKops1 { get; set; }
        public float GucData { get; set; }
        public int Matersa { get; set; }
        public int SpcScale { get; set; }
        public float YAKA { get; set; }
        public float GZEM { get; set; }
        public float DEPEKSPRG { get; set; }
        public float APLKOT     { get; set; }
        public float ThermC     { get; set; }
        public float ProMax     { get; set; }
        public float KrKat      { get; set; }
        public float DEPMINDIN  { get; set; }
        public int ZEMKAT { get; set; }
        public int USTKAT { get; set; }
        public int Mdeprem { get; set; }
        public int KTEMOPS { get; set; }
        public int PDELTA { get; set; }
        public string Versiyon { get; set; }
        public string Lisans { get; set; }
        public string Projeismi { get; set; }
        public float SeqConstC { get; set; }
        public int RaftFea { get; set; }
        public float SoilY { get; set; }
        public float SoilAng { get; set; }
        public int ZentezoInputOps { get; set; }
        public int AutoSoilEffect { get; set; }
        public int CaxSa { get; set; }
        public int PdCatKes { get; set; }
        public int E2DesignCode { get; set; }
        public int KirDonGerOran { get; set; }
        public int GBpre { get; set; }
        public int GEpre { get; set; }
        public int ExtLoadDef { get; set; }
        public int Fea3DAnaliz { get; set; }
        public float Fea3DMeshGen { get; set; }
        public float YS_SS { get; set; }
        public int R_konu { get; set; }
        public float PA7 { get; set; }
        public float Düşeymodaldeprem { get; set; }
        public float PA9 { get; set; }
        public float SeismicD { get; set; }
        public float SeismicSDs { get; set; }
        public float SeismicDD { get; set; }
        public float SeismicSD1 { get; set; }
        public float SeismicSs { get; set; }
        public float SeismicS1 { get; set; }
        public float I { get; set; }
        public float Enlem { get; set; }
        public float Boylam { get; set; }
        public float SeismicSDs3 { get; set; }
        public float SeismicSDs1 { get; set; }
        public float SeismicSDs4 { get; set; }
        public float SeismicSDı3 { get; set; }
        public float SeismicSDı1 { get; set; }
        public float SeismicSDı4 { get; set; }
        public bool isv14;

        /// <summary>
        /// Skips lines that are empty after trimming leading whitespace and returns the first
        /// non-empty one with its leading whitespace removed. At end of stream ReadLine returns
        /// null and TrimStart throws.
        /// </summary>
        public static string ReaLinespcial(StreamReader sr, string delim)
        {
            string next;
            do
            {
                next = sr.ReadLine().TrimStart();
            }
            while (next.Length == 0);
            return next;
        }


        /// <summary>
        /// Reads one general-settings record from the reader, in either the newer or the older
        /// layout. isv14 is both returned and stored on the result. Fields the older layout does
        /// not carry keep their defaults.
        /// </summary>
        public static BuildInfo ReadInfo(StreamReader reader, out bool isv14)
        {
            isv14 = false;
            var info = new BuildInfo();
            var array = Import.ReadLineCsi(reader).ToArray();
            // A first record of more than 20 fields marks the newer layout. That layout needs at
            // least 59 fields, because indices run to 58.
            info.isv14 = isv14 = array.Length > 20;
            // This runs for both layouts before the branch, so it always happens right after the
            // first record is read.
            Import.ReaLineCsiWithValueCheck(reader, 31, 20, isv14);
            if (isv14)
            {
                info.KAT         = int.Parse(array[1]);
                info.KOL         = int.Parse(array[2]);
                // The dot is swapped for a comma and the text is parsed with the current culture.
                // The value reads correctly only where the comma is the decimal separator. The
                // same holds for every float parsed this way below.
                info.CDEP        = float.Parse(array[3].Replace('.', ','));
                info.YTIPI       = float.Parse(array[4].Replace('.', ','));
                info.YTIPIy      = float.Parse(array[5].Replace('.', ','));
                info.YAKA        = float.Parse(array[6].Replace('.', ','));
                info.APLKOT      = float.Parse(array[7].Replace('.', ','));
                info.ThermC      = float.Parse(array[8].Replace('.', ','));
                info.ProMax      = float.Parse(array[9].Replace('.', ','));
                info.KrKat       = float.Parse(array[10].Replace('.', ','));
                info.DEPMINDIN   = float.Parse(array[11].Replace('.', ','));
                info.ZEMKAT      = int.Parse(array[12]);
                info.USTKAT      = int.Parse(array[13]);
                info.YS_SS       = float.Parse(array[14].Replace('.', ','));
                info.H0          = float.Parse(array[15].Replace('.', ','));
                info.H0y         = float.Parse(array[16].Replace('.', ','));
                info.LX          = int.Parse(array[17]);
                info.LY          = int.Parse(array[18]);
                info.LKops1      = float.Parse(array[19].Replace('.', ','));
                info.LIMDO       = int.Parse(array[20]);
                info.LIMKI       = int.Parse(array[21]);
                info.LIMKO       = int.Parse(array[22]);
        
                info.GZEM         = float.Parse(array[23].Replace('.', ','));
                info.GucData      = float.Parse(array[24].Replace('.', ','));
                info.CaxSa        = int.Parse(array[25]);
                info.PdCatKes     = int.Parse(array[26]);
                info.Matersa      = int.Parse(array[27]);
                info.SeqConstC    = float.Parse(array[28].Replace('.', ','));
                info.KirDonGerOran= int.Parse(array[29]);
                info.GBpre        = int.Parse(array[30]);
                info.GEpre        = int.Parse(array[31]);
                info.ExtLoadDef   = int.Parse(array[32]);
                info.Fea3DAnaliz  = int.Parse(array[33]);
                info.Fea3DMeshGen = float.Parse(array[34].Replace('.', ','));
                info.SpcScale     = int.Parse(array[35]);
                info.DEPEKSPRG    = float.Parse(array[36].Replace('.', ','));
                info.CDEPa        = float.Parse(array[37].Replace('.', ','));
                info.R_konu       = int.Parse(array[38]);
                info.PA7          = float.Parse(array[39].Replace('.', ','));
                info.Mdeprem      = int.Parse(array[40]);
                info.Düşeymodaldeprem = float.Parse(array[41].Replace('.', ','));
                info.PA9          = float.Parse(array[42].Replace('.', ','));
                info.KTEMOPS      = int.Parse(array[43]);
                info.SeismicD     = float.Parse(array[44].Replace('.', ','));
                info.SeismicSDs   = float.Parse(array[45].Replace('.', ','));
                info.SeismicDD    = float.Parse(array[46].Replace('.', ','));
                info.SeismicSD1   = float.Parse(array[47].Replace('.', ','));
                info.SeismicSs    = float.Parse(array[48].Replace('.', ','));
                info.SeismicS1    = float.Parse(array[49].Replace('.', ','));
                info.I            = float.Parse(array[50].Replace('.', ','));
                info.Enlem        = float.Parse(array[51].Replace('.', ','));
                info.Boylam       = float.Parse(array[52].Replace('.', ','));
                info.SeismicSDs3  = float.Parse(array[53].Replace('.', ','));
                info.SeismicSDs1  = float.Parse(array[54].Replace('.', ','));
                info.SeismicSDs4  = float.Parse(array[55].Replace('.', ','));
                info.SeismicSDı3  = float.Parse(array[56].Replace('.', ','));
                info.SeismicSDı1  = float.Parse(array[57].Replace('.', ','));
                info.SeismicSDı4  = float.Parse(array[58].Replace('.', ','));
                // A ratio above 1000 switches P-delta on. The older layout applies the same
                // threshold to field 59.
                if (info.KirDonGerOran > 1000) info.PDELTA = 1; else info.PDELTA = 0;
                // Only the newer layout sets this to -1. The older layout leaves it at 0.
                info.AutoSoilEffect = -1;
                return info;
            }
            // With 31 fields the second test is skipped and no line is consumed. Otherwise
            // ReaLinespcial reads and discards the next non-empty line.
            if (array.Length == 31 || ReaLinespcial(reader, ",").Length == 0)
            {
                // The expected count is 31 when the first record had 31 fields, and 32 otherwise.
                Import.ReaLineCsiWithValueCheck(reader, 31, array.Length == 31 ? array.Length : 32, isv14);
                info.R_konu       = -1;
                // From here on the older-layout fields come from this re-read record, not the
                // first one.
                array = Import.ReadLineCsi(reader).ToArray();
            }
            // Convert.ToInt16 throws for values outside -32768..32767. The older layout needs at
            // least 62 fields, up to index 61.
            info.KAT          = Convert.ToInt16(array[9]);
            info.KOL          = Convert.ToInt16(array[10]);
            info.CDEP         = float.Parse(array[11].Replace('.', ','));
            info.YTIPI        = float.Parse(array[26].Replace('.', ','));
            // Only the first token before a space or comma is kept, with no dot swap. For example,
            // "3,5" gives 3.
            info.YTIPIy       = (float)Convert.ToDouble(array[27].Split(" ,".ToArray(), StringSplitOptions.RemoveEmptyEntries)[0].Trim());
            info.YAKA         = float.Parse(array[12].Replace('.', ','));
            info.APLKOT       = float.Parse(array[13].Replace('.', ','));
            info.ThermC       = float.Parse(array[14].Replace('.', ','));
            info.ProMax       = float.Parse(array[15].Replace('.', ','));
            info.KrKat        = float.Parse(array[16].Replace('.', ','));
            info.DEPMINDIN    = float.Parse(array[17].Replace('.', ','));
            info.ZEMKAT       = Convert.ToInt16(array[18]);
            info.USTKAT       = Convert.ToInt16(array[19]);
            info.YS_SS        = float.Parse(array[20].Replace('.', ','));
            info.H0           = float.Parse(array[43].Replace('.', ','));
            info.H0y          = float.Parse(array[44].Replace('.', ','));
            info.LX           = Convert.ToInt16(array[47]);
            info.LY           = Convert.ToInt16(array[48]);
            info.LIMDO        = Convert.ToInt16(array[49]);
            info.LIMKI        = Convert.ToInt16(array[50]);
            info.LIMKO        = Convert.ToInt16(array[51]);
            // The value is divided by 0.0012972228543448168, so a stored 1 becomes about 770.88.
            info.GZEM         = (float)(Convert.ToDouble(array[56].Replace('.', ',')) *(1.0 / 0.0012972228543448168));
            info.DEPEKSPRG    = float.Parse(array[57].Replace('.', ','));
            info.GucData      = float.Parse(array[58].Replace('.', ','));
            info.PDELTA       = int.Parse(array[59]) > 1000 ? 1 : 0;
            info.Matersa      = Convert.ToInt16(array[60]);
            info.CaxSa        = Convert.ToInt16(array[61]);
            // This replaces the heights parsed from fields 43 and 44, so the older layout always
            // ends with 3 for both. The earlier parses still run and can still throw.
            info.H0           = 3f;
            info.H0y          = 3f;
            // This advances the reader past one more record before returning, so the caller's next
            // read starts after it.
            array = Import.ReadLineCsi(reader).ToArray();
            return info;
        }

        public void SetCodes(Structure yapı, string designcode)
        {
            return;
        }
    }
}
