/*
 * Holds design flags and per-axis settings for a structure element. Each flag getter returns true
 * and each setter discards its value. User_Dx and User_Dy return the default AutoYesNo value.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements
{
    public class StructureElementDesignParemeters 
    {

        /// <summary>
        /// These fields keep their default false because no property reads or writes them.
        /// </summary>
        private bool useAutoD=default;
        private bool useDX=default;
        private bool useDY=default;

        public bool UseAutoD
        {
            get { return true; }
            set { }
        }

        public bool UseDX
        {
            get { return true; }
            set { }
        }

        public bool UseDY
        {
            get { return true; }
            set { }
        }

        public AutoYesNo User_Dx
        {
            get { return default; }
        }


        public AutoYesNo User_Dy
        {
            get { return default; }
        }

    }

}
