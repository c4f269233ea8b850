/*
 * Declares the private state of ArrayCaprazEgik: first and last visibility flags, a CaprazYon, a
 * CaprazYonDegisim and an internal isaddaraeleman flag.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameArray
{
    public partial class ArrayCaprazEgik : ArrayFrame
    {

        private bool FirstVisible;
        private bool LastVisible;
        private CaprazYon yön;
        private CaprazYonDegisim yöndeğişim;
        internal bool isaddaraeleman;
    }
}
