/*
 * Holds building-wide settings read from the header rows of a delimited import file, and parses
 * them from a StreamReader. ReadInfo reads the first row and picks a layout by its field count:
 * more than 20 fields marks the isv14 layout. It then copies fields by fixed positions into the
 * properties, using Converter.ConvertFloat for decimals and int.Parse or Convert.ToInt16 for
 * integers. The isv14 layout comes from that one row. The other layout reads further rows before
 * returning, so where the reader stands afterwards depends on the layout.
 */
using System;
using System.Linq;
using System.IO;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    public class BuildInfo
    {
        /// <summary>
        /// Only ReadInfo fills these properties. Which ones get values depends on the layout it
        /// detects, and the rest keep their defaults of 0.
        /// </summary>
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
        /// <summary>
        /// ReadInfo sets none of these three strings, so an instance it returns has them null.
        /// </summary>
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
        /// <summary>
        /// Same value as the out parameter of ReadInfo: true when the first row had more than 20
        /// fields.
        /// </summary>
        public bool isv14;

        /// <summary>
        /// Skips blank and whitespace-only lines and returns the first line with content, with only
        /// its leading whitespace removed. The loop runs until Length is non-zero, so the result is
        /// never empty. For example, the lines "", "   " and "  4,5 " yield "4,5 ".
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
        /// Parses one BuildInfo from the reader's current position. Both layouts are mapped by
        /// position, so inserting or removing a field in the file shifts every later property.
        /// </summary>
        public static BuildInfo ReadInfo(StreamReader reader, out bool isv14)
        {
            isv14 = false;
            var info = new BuildInfo();
            // The field count of this first row alone decides the layout, and in the isv14 layout
            // this row is the only source of values.
            var array = Import.ReadLineCsi(reader).ToArray();
            // Sets the field and the out parameter in one step. For example, a 59-field row gives
            // true and a 31-field row gives false.
            info.isv14 = isv14 = array.Length > 20;
            // Called before the branch, with the same arguments in both layouts except the flag
            // just found.
            Import.ReaLineCsiWithValueCheck(reader, 31, 20, isv14);
            if (isv14)
            {
                // Index 0 is skipped and fields 1 to 58 are read in order, so the row needs at
                // least 59 entries or indexing throws IndexOutOfRangeException. int.Parse uses the
                // current culture and throws FormatException on text such as "2.0".
                info.KAT         = int.Parse(array[1]);
                info.KOL         = int.Parse(array[2]);
                // Decimals are read with a dot or a comma, whatever the machine's culture.
                info.CDEP        = Converter.ConvertFloat(array[3]);
                info.YTIPI       = Converter.ConvertFloat(array[4]);
                info.YTIPIy      = Converter.ConvertFloat(array[5]);
                info.YAKA        = Converter.ConvertFloat(array[6]);
                info.APLKOT      = Converter.ConvertFloat(array[7]);
                info.ThermC      = Converter.ConvertFloat(array[8]);
                info.ProMax      = Converter.ConvertFloat(array[9]);
                info.KrKat       = Converter.ConvertFloat(array[10]);
                info.DEPMINDIN   = Converter.ConvertFloat(array[11]);
                info.ZEMKAT      = int.Parse(array[12]);
                info.USTKAT      = int.Parse(array[13]);
                info.YS_SS       = Converter.ConvertFloat(array[14]);
                info.H0          = Converter.ConvertFloat(array[15]);
                info.H0y         = Converter.ConvertFloat(array[16]);
                info.LX          = int.Parse(array[17]);
                info.LY          = int.Parse(array[18]);
                info.LKops1      = Converter.ConvertFloat(array[19]);
                info.LIMDO       = int.Parse(array[20]);
                info.LIMKI       = int.Parse(array[21]);
                info.LIMKO       = int.Parse(array[22]);
        
                info.GZEM         = Converter.ConvertFloat(array[23]);
                info.GucData      = Converter.ConvertFloat(array[24]);
                info.CaxSa        = int.Parse(array[25]);
                info.PdCatKes     = int.Parse(array[26]);
                info.Matersa      = int.Parse(array[27]);
                info.SeqConstC    = Converter.ConvertFloat(array[28]);
                info.KirDonGerOran= int.Parse(array[29]);
                info.GBpre        = int.Parse(array[30]);
                info.GEpre        = int.Parse(array[31]);
                info.ExtLoadDef   = int.Parse(array[32]);
                info.Fea3DAnaliz  = int.Parse(array[33]);
                info.Fea3DMeshGen = Converter.ConvertFloat(array[34]);
                info.SpcScale     = int.Parse(array[35]);
                info.DEPEKSPRG    = Converter.ConvertFloat(array[36]);
                info.CDEPa        = Converter.ConvertFloat(array[37]);
                info.R_konu       = int.Parse(array[38]);
                info.PA7          = Converter.ConvertFloat(array[39]);
                info.Mdeprem      = int.Parse(array[40]);
                info.Düşeymodaldeprem = Converter.ConvertFloat(array[41]);
                info.PA9          = Converter.ConvertFloat(array[42]);
                info.KTEMOPS      = int.Parse(array[43]);
                info.SeismicD     = Converter.ConvertFloat(array[44]);
                info.SeismicSDs   = Converter.ConvertFloat(array[45]);
                info.SeismicDD    = Converter.ConvertFloat(array[46]);
                info.SeismicSD1   = Converter.ConvertFloat(array[47]);
                info.SeismicSs    = Converter.ConvertFloat(array[48]);
                info.SeismicS1    = Converter.ConvertFloat(array[49]);
                info.I            = Converter.ConvertFloat(array[50]);
                info.Enlem        = Converter.ConvertFloat(array[51]);
                info.Boylam       = Converter.ConvertFloat(array[52]);
                info.SeismicSDs3  = Converter.ConvertFloat(array[53]);
                info.SeismicSDs1  = Converter.ConvertFloat(array[54]);
                info.SeismicSDs4  = Converter.ConvertFloat(array[55]);
                info.SeismicSDı3  = Converter.ConvertFloat(array[56]);
                info.SeismicSDı1  = Converter.ConvertFloat(array[57]);
                info.SeismicSDı4  = Converter.ConvertFloat(array[58]);
                // PDELTA is derived here, not read. For example, KirDonGerOran 1500 gives 1, while
                // 1000 gives 0.
                if (info.KirDonGerOran > 1000) info.PDELTA = 1; else info.PDELTA = 0;
                // Only this layout sets -1. The other layout leaves AutoSoilEffect at 0.
                info.AutoSoilEffect = -1;
                // Returns without reading any further rows.
                return info;
            }
            // With 31 fields, the block reads another row and replaces array with it. Otherwise
            // the right-hand call consumes the next non-blank line, and since that call never
            // returns an empty string, that path goes on to map the first row.
            if (array.Length == 31 || ReaLinespcial(reader, ",").Length == 0)
            {
                // Inside the block the first row had 31 fields, so 31 is passed as the third
                // argument.
                Import.ReaLineCsiWithValueCheck(reader, 31, array.Length == 31 ? array.Length : 32, isv14);
                // R_konu is -1 only on this path. The 31-field-free path of this layout leaves it
                // at 0.
                info.R_konu       = -1;
                // From here on, array is this new row, and the indices below refer to it, not to
                // the 31-field row.
                array = Import.ReadLineCsi(reader).ToArray();
            }
            // Indices reach 61, so the row needs 62 entries. Convert.ToInt16 accepts only -32768
            // to 32767, so "40000" throws OverflowException, and the result is then widened to
            // int.
            info.KAT          = Convert.ToInt16(array[9]);
            info.KOL          = Convert.ToInt16(array[10]);
            info.CDEP         = Converter.ConvertFloat(array[11]);
            // In this layout YTIPI and YTIPIy sit at positions 26 and 27, not at 4 and 5 as in the
            // isv14 row.
            info.YTIPI        = Converter.ConvertFloat(array[26]);
            // Only the first token before a space or comma is kept. For example, "3,5" gives 3.
            info.YTIPIy       = Converter.ConvertFloat(array[27].Split(" ,".ToArray(), StringSplitOptions.RemoveEmptyEntries)[0]);
            info.YAKA         = Converter.ConvertFloat(array[12]);
            info.APLKOT       = Converter.ConvertFloat(array[13]);
            info.ThermC       = Converter.ConvertFloat(array[14]);
            info.ProMax       = Converter.ConvertFloat(array[15]);
            info.KrKat        = Converter.ConvertFloat(array[16]);
            info.DEPMINDIN    = Converter.ConvertFloat(array[17]);
            info.ZEMKAT       = Convert.ToInt16(array[18]);
            info.USTKAT       = Convert.ToInt16(array[19]);
            info.YS_SS        = Converter.ConvertFloat(array[20]);
            info.H0           = Converter.ConvertFloat(array[43]);
            info.H0y          = Converter.ConvertFloat(array[44]);
            info.LX           = Convert.ToInt16(array[47]);
            info.LY           = Convert.ToInt16(array[48]);
            info.LIMDO        = Convert.ToInt16(array[49]);
            info.LIMKI        = Convert.ToInt16(array[50]);
            info.LIMKO        = Convert.ToInt16(array[51]);
            // The value read is divided by the constant. For example, an input of 1 gives about
            // 770.88.
            info.GZEM         = (float)(Converter.ConvertFloat(array[56]) *(1.0 / 0.0012972228543448168));
            info.DEPEKSPRG    = Converter.ConvertFloat(array[57]);
            info.GucData      = Converter.ConvertFloat(array[58]);
            // The value at 59 only sets the flag and is not kept. For example, "1200" gives 1, and
            // KirDonGerOran stays 0 in this layout.
            info.PDELTA       = int.Parse(array[59]) > 1000 ? 1 : 0;
            info.Matersa      = Convert.ToInt16(array[60]);
            info.CaxSa        = Convert.ToInt16(array[61]);
            // In this layout H0 and H0y end as 3 whatever the row holds at 43 and 44.
            info.H0           = 3f;
            info.H0y          = 3f;
            // Reads one more row and discards its fields, so the caller resumes after it.
            array = Import.ReadLineCsi(reader).ToArray();
            return info;
        }

        public void SetCodes(Structure yapı, string designcode)
        {
            return;
        }
    }
}
