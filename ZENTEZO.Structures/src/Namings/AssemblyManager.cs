using FeMesher;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// Groups connected drawing parts into assemblies.
    /// </summary>
    public class AssemblyManager
    {
        private readonly HashSet<IDrawingPart> done = new HashSet<IDrawingPart>();
        private HashSet<IDrawingPart> numbered = new HashSet<IDrawingPart>();

        /// <summary>
        /// Each member with the parts welded to it (and to those parts) is one assembly; a part
        /// welded to no member is an assembly of its own. Members come first, so that a part
        /// welded between two members goes with the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateAssembly(IDrawingPart[] parts, int startyüzde = 0, int endyüzde = 100)
        {
            done.Clear();
            numbered = new HashSet<IDrawingPart>(parts);
            var ordered = parts.Where(p => !p.IsDeleted()).OrderBy(p => p is StructureElement ? 0 : 1).ToArray();
            for (int i = 0; i < ordered.Length; i++)
            {
                if (done.Contains(ordered[i])) continue;
                UpdateAssemblyinner(ordered[i]);
                Tools.ProgressReportManager.RaiseInfoProgress("ASSEMBLIES", startyüzde + (endyüzde - startyüzde) * (i + 1) / ordered.Length, false);
            }
        }

        /// <summary>
        /// The deleted parts leave their assemblies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateDeletePartAssembly(IDrawingPart[] parts)
        {
            foreach (var part in parts)
                part.Naming?.ParentAssembly?.RemoveElement(part);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DrawingAssembly UpdateAssemblyinner(IDrawingPart part)
        {
            var drawparts = new List<IDrawingPart> { part };
            done.Add(part);
            for (int i = 0; i < drawparts.Count; i++)
            {
                foreach (var other in GetConnectedpartssimple(drawparts[i]))
                {
                    if (done.Contains(other) || other is StructureElement || other.IsDeleted()) continue;
                    done.Add(other);
                    drawparts.Add(other);
                }
            }
            if (createnewasembly(drawparts.ToArray()))
                return new DrawingAssembly(drawparts.ToArray());
            return part.Naming.ParentAssembly;
        }

        /// <summary>
        /// A new assembly is made unless the parts already make up one assembly together (which
        /// keeps its name).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool createnewasembly(IDrawingPart[] drawparts)
        {
            var assembly = drawparts[0].Naming.ParentAssembly;
            if (assembly == null || assembly.IsDeleted) return true;
            var oldparts = assembly.Parts;
            return oldparts.Length != drawparts.Length || drawparts.Any(p => !oldparts.Contains(p));
        }

        /// <summary>
        /// The parts welded to the part, and the plates put on it (PlaceAbove / PlaceBelow) or
        /// that it is put on, when they are among the parts being numbered (a plate put on it and
        /// listed by no joint stays out).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IDrawingPart[] GetConnectedpartssimple(IDrawingPart part)
        {
            var plate = part as Connections.ConnectionParts.BaseParts.PartPlate;
            var placed = plate?.Parts.OfType<Connections.ConnectionParts.BaseParts.PartPlate>().Where(p => p.PlacedOn == plate).Append(plate.PlacedOn).Where(numbered.Contains) ?? Enumerable.Empty<IDrawingPart>();
            return part.GetConnectedIdrawingParts().Concat(placed).Distinct().ToArray();
        }
    }
}
