/*
 * Numbers a structure's parts and assemblies in three stages that run in order. AssemblyManager
 * groups parts into assemblies, CongruentManager gives identical parts one part mark, and then
 * assemblies take marks in the structure's naming order. Assembly naming reads each part's
 * ParentAssembly link, so it depends on the grouping stage. The progress range is split into three
 * integer shares across the stages. ExtractIdrawing_forupdate gathers the drawing parts that
 * belong to a member, group or connection.
 */
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using System.Linq;
using ZENTEZO.Structures.CongruentFinders;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.Namings
{
    public static class NamerManagerAssembly
    {
        /// <summary>
        /// The drawing parts of an element: a member with the parts of its connections, a
        /// group's members with theirs, a connection's parts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDrawingPart[] ExtractIdrawing_forupdate(StructureBaseElement elements)
        {
            switch (elements)
            {
                case StructureElement element:
                    // The member comes first, and a part shared by several of its connections
                    // appears once.
                    return new IDrawingPart[] { element }.Concat(element.StructureElementDetails.SelectMany(d => d.JointParts)).Distinct().ToArray();
                case StructureGroup group:
                    // Each exploded element is handled recursively, with the group itself skipped
                    // if it appears among them; a null explode result gives no parts.
                    return (group.GetExplodedElements() ?? new StructureBaseElement[0]).Where(e => e != group).SelectMany(ExtractIdrawing_forupdate).Distinct().ToArray();
                case DetailBase detail:
                    // The connection's JointParts are returned as they are, with repeats not
                    // removed.
                    return detail.JointParts;
            }
            return new IDrawingPart[0];
        }

        /// <summary>
        /// Numbers the structure: identical parts take one part mark, identical assemblies one
        /// assembly mark. With clearallname every mark is given anew.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NameStructure(Structure yapı, bool clearallname)
        {
            var parts = yapı.GetStructureAllPart(true);
            // With every ParentAssembly cleared, createnewasembly answers true for each group, so
            // AssemblyManager builds every assembly anew.
            if (clearallname)
            {
                foreach (var part in parts)
                {
                    part.Naming.Reset();
                    part.Naming.ParentAssembly = null;
                    part.Naming.SameAssembly = null;
                }
                yapı.IsRequireNaming = true;
            }
            SetNameAssemblyElements(parts, yapı, 0, 100);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetNameAssemblyElements(IDrawingPart[] element, Structure yap, int startyüzde, int endyüzde)
        {
            // Integer division: 0 to 100 gives a step of 33, so the stages report 0–33, 33–66 and
            // 66–100, and the last stage takes the remainder.
            int step = (endyüzde - startyüzde) / 3;
            // SetNameAssembly reads the ParentAssembly links set here, so this stage must run
            // before it.
            new AssemblyManager().UpdateAssembly(element, startyüzde, startyüzde + step);
            SetNameParts(element, startyüzde + step, startyüzde + 2 * step);
            SetNameAssembly(element, startyüzde + 2 * step, endyüzde);
        }

        /// <summary>
        /// Identical parts take one mark (CongruentManager).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetNameParts(IDrawingPart[] elements, int startyüzde, int endyüzde)
        {
            // Only the first non-null Structure among the parts is used, and CalculateAll is given
            // that structure rather than the part list. If no part has a structure, nothing is
            // named and IsRequireNaming keeps its value.
            var structure = elements.Select(p => p.Structure).FirstOrDefault(s => s != null);
            if (structure == null) return;
            new CongruentManager(structure).CalculateAll(startyüzde, endyüzde);
            structure.IsRequireNaming = false;
        }

        /// <summary>
        /// The assemblies of the parts, in the structure's naming order of their main parts, take
        /// marks: identical assemblies one mark, which an assembly already named hands on; a new
        /// mark is its main part's assembly prefix with the next free number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetNameAssembly(IDrawingPart[] parts, int startyüzde, int endyüzde)
        {
            var structure = parts.Select(p => p.Structure).FirstOrDefault(s => s != null);
            if (structure == null) return;
            var manager = new CongruentManager(structure);
            manager.CalculateAssemblies();
            // There is one entry per assembly, in the sorted order of their main parts. The used
            // flags are cleared first so that each assembly is named once in this run.
            var assemblies = sortaassemblies(parts).Select(p => p.Naming.ParentAssembly).ToArray();
            foreach (var assembly in assemblies)
                assembly.used = false;
            for (int i = 0; i < assemblies.Length; i++)
            {
                var assembly = assemblies[i];
                // An assembly already named as congruent to an earlier one is skipped, because its
                // mark came with that group.
                if (assembly.used) continue;
                var same = manager.FindCongruentelements(assembly);
                // The first congruent assembly that already has a name hands that name to the
                // whole group, so existing marks carry over.
                var named = same.FirstOrDefault(a => !a.IsNullName());
                string name = named?.Name;
                if (name == null)
                {
                    var naming = assembly.MainPart.Naming;
                    // The new number is one past the highest number that follows this prefix in
                    // any named assembly of the structure, and names whose rest is not an integer
                    // are ignored. With B3 and B7 in use the result is B8. With none in use and
                    // start number 1, the default 0 gives B1. The start number counts only when no
                    // such name exists: with B3 present and start 10, the result is B4.
                    int used = structure.GetStructureAllAssemblies().Where(a => !a.IsNullName()).Select(a => a.Name)
                                        .Where(n => n.StartsWith(naming.AssemblyPrefix) && int.TryParse(n.Substring(naming.AssemblyPrefix.Length), out _))
                                        .Select(n => int.Parse(n.Substring(naming.AssemblyPrefix.Length)))
                                        .DefaultIfEmpty(naming.AssemblyStartNumber - 1).Max();
                    name = naming.AssemblyPrefix + (used + 1);
                }
                foreach (var sameassembly in same)
                {
                    sameassembly.Name = name;
                    // Every congruent assembly takes the mark and this assembly's info, with the
                    // group size as its count, and is flagged used. Its parts point their
                    // SameAssembly at this assembly.
                    sameassembly.AssingInfos(assembly, same.Length);
                    sameassembly.used = true;
                    foreach (var part in sameassembly.Parts)
                        part.Naming.SameAssembly = assembly;
                }
                // Example: with 4 assemblies and a range of 66 to 100, the first reports 66 + 34 *
                // 1 / 4 = 74 in integer arithmetic. Skipped assemblies report nothing.
                Tools.ProgressReportManager.RaiseInfoProgress("ASSEMBLIES", startyüzde + (endyüzde - startyüzde) * (i + 1) / assemblies.Length, false);
            }
        }

        /// <summary>
        /// The main parts of the parts' assemblies, sorted by the structure's naming order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IDrawingPart[] sortaassemblies(IDrawingPart[] parts)
        {
            // Parts with no assembly and deleted assemblies are left out, and Distinct keeps one
            // entry per assembly before its main part is taken.
            var mainparts = parts.Select(p => p.Naming.ParentAssembly).Where(a => a != null && !a.IsDeleted)
                                 .Distinct().Select(a => a.MainPart).ToList();
            // The first NamingOption found among the parts' structures sets the order, and a
            // default NamingSortOption is used when none exists.
            var option = parts.Select(p => p.Structure?.NamingOption).FirstOrDefault(o => o != null) ?? new NamingSortOption();
            mainparts.Sort(new NaminSorter(option));
            return mainparts.ToArray();
        }
    }
}
