/*
 * Base for the loads in this program: it ties a load to a static load case and an add type, and
 * declares the copy and global load vector hooks that load kinds override. The base versions give
 * null or do nothing.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Loads
{
    public abstract partial class Load:AutoSavable
    {
        public LoadCaseStatic LoadPattern { get; set; }

        /// <summary>
        /// Internal, so outside code must give a load case and an add type.
        /// </summary>
        internal Load() { }
        public Load(LoadCaseStatic pattern, LoadAddType addtype)
        {
            this.LoadPattern = pattern;

            this.LoadAddType = addtype;
        }

        public virtual Load CreateCopy(double scaler)
        {
           

            return null;
        }

        public LoadAddType LoadAddType { get; set; }

        internal virtual ZENTEZO.Numerics.LinearAlgebra.Vector CalculateLoadGlobal(object parantobject)
        {
            return null;
        }

        internal virtual void CalculateLoadGlobalAndInsertGlobal(object parantobject, double[] globalload )
        {
        }
    }

   
  
}
