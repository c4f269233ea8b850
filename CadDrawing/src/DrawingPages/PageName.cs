/*
 * Holds a page's displayed name, which is "SECTION VIEW" until it is set, together with an
 * optional source object. When the source is a DrawingAssembly, the part count and the "n x" count
 * text come from it.
 */
using System.Linq;
using ZENTEZO.Structures.Namings;

namespace CadDrawing.DrawingPages
{
    public class PageName
    {
        private DrawingPage parentpage;
        public PageName(DrawingPage parentpage)
        {
            ParentPage= parentpage;
        }
        public DrawingPage ParentPage { get => parentpage; set => parentpage = value; }
        object source;
        public object NameSource { get => source; set => source = value; }
        public DrawingAssembly GetAssemblysource()
        {
            // A null source, or any source that is not a DrawingAssembly, gives null.
            if( source is DrawingAssembly da ) 
            {
                return da;
            }
            return null;
        }
        string name = "SECTION VIEW";
        public string Name { get => name; set => name = value; }

        public int? CalculateCount()
        {
            var da = GetAssemblysource();
            if (da!=null)
            {
                // Counts the assembly's parts; the count text below uses the assembly's own Count
                // instead.
                return da.Parts.Length;
            }
            return null;
        }
        private DrawingAssembly FindAssemblySource()
        {
            // The page's own source, else the assembly of the first of its drawings that has one.
            return GetAssemblysource() ?? ParentPage?.GetAllDrawing().Select(d => d.Namingitem).OfType<DrawingAssembly>().FirstOrDefault();
        }
        private string GetCountText()
        {
            // "n x" for an assembly made n times.
            var da = FindAssemblySource();
            // A Count of 0 or less still shows "1 x"; a Count of 3 shows "3 x".
            return da == null ? null : System.Math.Max(1, da.Count) + " x";
        }
        public override string ToString()
        {
            return name.ToString();
        }
    }
}
