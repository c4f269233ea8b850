/*
 * Lists the parts of a structure's drawing assemblies, optionally only assemblies of one type, as
 * one DrawingPartInfo per part mark.
 */
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Namings;
using System;
using System.Linq;

namespace ZENTEZO.Structures.Infos
{
    public class PartListInfos
    {
        private DrawingPartInfo[] parts;
        /// <summary>
        /// Leaves Parts null.
        /// </summary>
        public PartListInfos() { }


        public PartListInfos(Structure yapı, Type filtertype)
        {
            // A null assembly list counts as empty, and a null filtertype keeps every assembly;
            // items that are not Part drop out. A part without a name groups on its own object, so
            // it gets a row of its own.
            Part[] pointcontainers = (yapı.GetStructureAllAssemblies() ?? new DrawingAssembly[0]).
                                            Where(m => filtertype == null?true:filtertype.IsInstanceOfType(m)).
                                            SelectMany(m => m.Parts).
                                            Select(m => m as Part).
                                            OfType<Part>().
                                            ToArray();
            // One row a part mark, with the count of identical parts.
            parts = pointcontainers.GroupBy(m => m.Naming?.PartName ?? (object)m).Select(g => new DrawingPartInfo(g.First())).ToArray();
        }

        /// <summary>
        /// The parts of the structure's assemblies, one of each mark.
        /// </summary>
        public DrawingPartInfo[] Parts
        {
            get { return parts; }
            set { parts = value; }
        }
    }
}
