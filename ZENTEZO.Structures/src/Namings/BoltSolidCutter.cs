/*
 * Two static methods take solid drawing options, the object a solid belongs to and that solid, one
 * for a Solid and one for a SolidBrep, and each returns a solid of the same kind; the class keeps
 * no state between calls.
 */
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.Namings
{
    public class BoltSolidCutter
    {

        /// <summary>
        /// boltholestep is passed in directly, separate from the step fields on option.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Solid GetSolidModel(DrawingSolidOption option, object mainobject, Solid mainsolid, int boltholestep, bool onlyextendedhole)
        {
            return default(Solid);
        }

        /// <summary>
        /// Unlike GetSolidModel, this method takes no boltholestep argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SolidBrep GetSolidModelBrep(DrawingSolidOption option, object mainobject, SolidBrep mainsolid, bool onlyextendedhole)
        {
            return default(SolidBrep);
        }
    }
}
