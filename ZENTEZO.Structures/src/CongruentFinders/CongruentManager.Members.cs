using System.Linq;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.CongruentFinders
{
    public partial class CongruentManager
    {
        /// <summary>
        /// Gives the marks: a main part whose group changed takes the next free number of its
        /// prefix, and every part takes the mark of its group's main part and the group's size.
        /// </summary>
        private void Profil_Degisenler()
        {
            foreach (var info in solidspart.Where(yy => yy.Parent == yy.ParentDrawingElement && yy.Parent.Naming.isrequirenaming)
                                           .OrderBy(yy => System.Array.IndexOf(partsall, yy.Parent)))
            {
                var naming = info.Parent.Naming;
                int used = partsall.Select(yy => yy.Naming.PartName)
                                   .Where(yy => yy != null && yy.StartsWith(naming.PartPrefix) && int.TryParse(yy.Substring(naming.PartPrefix.Length), out _))
                                   .Select(yy => int.Parse(yy.Substring(naming.PartPrefix.Length)))
                                   .DefaultIfEmpty(naming.PartStartNumber - 1).Max();
                naming.PartName = naming.PartPrefix + (used + 1);
            }
            foreach (var info in solidspart)
            {
                var naming = info.ParentDrawingElement.Naming;
                naming.PartName = info.Parent.Naming.PartName;
                naming.Count = solidspart.Count(yy => yy.Parent == info.Parent);
                naming.isrequirenaming = false;
            }
        }

        /// <summary>
        /// Makes the comparison data of the structure's assemblies (after their parts have been
        /// compared), for FindCongruentelements(DrawingAssembly).
        /// </summary>
        public void CalculateAssemblies()
        {
            solidsassemblies = createinfos(Yapı.GetStructureAllAssemblies(), 0, 100);
        }

        /// <summary>
        /// Reports the share of the work done, scaled into the range startyüzde..endyüzde.
        /// </summary>
        private static void process(int say, int total, int startyüzde, int endyüzde)
        {
            Tools.ProgressReportManager.RaiseInfoProgress("CONGRUENT PARTS", startyüzde + (endyüzde - startyüzde) * say / System.Math.Max(total, 1), false);
        }
    }
}
