using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Namings;
using System;
using System.Linq;

namespace ZENTEZO.Structures.Infos
{
    public class PartListInfos
    {
        private DrawingPartInfo[] parts;
        public PartListInfos() { }


        /// <summary>
        /// A null filtertype searches every assembly; any other type keeps only PartAssembly
        /// instances. Sub-assemblies that are not Part are dropped.
        /// </summary>
        public PartListInfos(Structure yapı, Type filtertype)
        {
            Part[] pointcontainers = (yapı.GetStructureAllAssemblies() ?? new DrawingAssembly[0]).
                                            Where(m => filtertype == null?true:filtertype.IsInstanceOfType(m)).
                                            SelectMany(m => m.Parts).
                                            Select(m => m as Part).
                                            OfType<Part>().
                                            ToArray();
        }

        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        public DrawingPartInfo[] Parts
        {
            get { return parts; }
            set { parts = value; }
        }
    }
}
