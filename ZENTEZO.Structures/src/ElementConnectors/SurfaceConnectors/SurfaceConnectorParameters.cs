/*
 * Static, process-wide settings and helpers for splitting a length into mesh pieces. Requiresplit
 * and calculatesplitcount each come in three overloads: one takes a MeshCreateInfo, one takes a
 * single mesh length, and one takes a mesh length for each of two sides. calculatesplitcount also
 * takes whether each side is curved.
 */
using FeMesher;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    public static class SurfaceConnectorParameters
    {
        /// <summary>
        /// Public and static rather than const, so any code can change it, and the new value holds
        /// for every user in the process.
        /// </summary>
        public static double SmallSurfaceTolerance = 0.04;



        public static double Calculatetolereancecontrol(double length, int splitcount)
        {
            return 0;
        }

        public static bool Requiresplit(double length, MeshCreateInfo info)
        {
            return true;
        }
        public static bool Requiresplit(double length, float meshlength)
        {
            return true;
        }
        public static bool Requiresplit(double length, float meshlength1, float meshlength2)
        {
            return true;
        }



        public static int calculatesplitcount(double length, MeshCreateInfo info1, bool isfirstcurved)
        {
            return 0;
        }
        public static int calculatesplitcount(double length, float meshlength, bool isfirstcurved)
        {
            return 0;
        }
        public static int calculatesplitcount(double length, float mehlength1, float meshlength2, bool isfirstcurved, bool issecondcurved)
        {
            return 0;
        }
    }
}
