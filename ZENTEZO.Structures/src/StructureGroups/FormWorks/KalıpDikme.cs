using System.Linq;

namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    /// <summary>
    /// One row of a formwork shore capacity table: a shore of a type and length, the load it
    /// carries and its outer tube (diameter and wall, mm).
    /// </summary>
    public class KalıpDikme
    {
        public DikmeTipi Tip { get; set; }
        public float Uzunluk { get; set; }
        public float Dayanım { get; set; }
        public float DışÇap { get; set; }
        public float DışEt { get; set; }

        /// <summary>
        /// The prop table shipped beside the program (FormWorkDataBase/Dikmeler.txt: type, reach
        /// in mm, permissible load in kN, outer tube's diameter and wall in mm a row,
        /// tab-separated; # begins a note).
        /// </summary>
        public static System.Collections.Generic.List<KalıpDikme> ReadTable()
        {
            var file = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "FormWorkDataBase", "Dikmeler.txt");
            return System.IO.File.ReadAllLines(file).Where(line => line.Trim().Length > 0 && !line.StartsWith("#")).Select(line => line.Split('\t'))
                .Select(row => new KalıpDikme { Tip = (DikmeTipi)System.Enum.Parse(typeof(DikmeTipi), row[0]), Uzunluk = float.Parse(row[1], System.Globalization.CultureInfo.InvariantCulture), Dayanım = float.Parse(row[2], System.Globalization.CultureInfo.InvariantCulture),
                    DışÇap = float.Parse(row[3], System.Globalization.CultureInfo.InvariantCulture), DışEt = float.Parse(row[4], System.Globalization.CultureInfo.InvariantCulture) }).ToList();
        }
    }
}
