using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.Integration;
using MathNet.Numerics.LinearAlgebra;




using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups.GroupTypes;
using ZENTEZO.Numerics.LinearAlgebra;
using Vector = ZENTEZO.Numerics.LinearAlgebra.Vector;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Sections;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using static ZENTEZO.FiniteElements.Matrices;
using ZENTEZO.FiniteElements.Results;
using CoreApi;
using STAAISettings;
using ZENTEZO.FiniteElements.Solvers;
using MathNet.Numerics;

namespace ZENTEZO.FiniteElements.Loads
{
    /// <summary>
    /// Base for all loads; each load belongs to one static load pattern and is either added or
    /// subtracted.
    /// </summary>
    public abstract class Load : AutoSavable
    {
        internal bool IsInternalLoad = false;
        LoadCaseStatic loadPattern;
       

        public LoadCaseStatic LoadPattern
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        internal Load()
        {
            
        }
        /// <summary>
        /// The pattern and add type are set through their properties, so any logic in those setters
        /// runs here too.
        /// </summary>
        public Load(LoadCaseStatic pattern, LoadAddType addtype)
        {
           
            LoadPattern = pattern;
          
            LoadAddType = addtype;
        }

        public virtual Load CreateCopy(double scaler)
        {
            return null;
        }

      

        LoadAddType loadAddType;
        public LoadAddType LoadAddType
        {
            get
            {
                return default;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Returns this load's global vector for one finite element parent under the given case.
        /// </summary>
        internal virtual Vector CalculateLoadGlobal(object parantobject, LoadCaseBase stateparent)
        {
            return null;
        }
        internal virtual void CalculateLoadGlobalAndInsertGlobal(object parantobject, LoadCaseBase state, double[] globalload)
        {
        }
       

        public virtual string GetLoadInfoText()
        {
            return null;
        }
    }

    /// <summary>
    /// Common base for loads applied to single elements.
    /// </summary>
    public abstract class LoadTek : Load
    {
        internal LoadTek()
        {
            
        }

        public LoadTek(LoadCaseStatic pattern, LoadAddType addtype) : base(pattern, addtype)
        {
           
        }
       

       
    }
}
