using System;
using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.Structures.Loads
{
    /// <summary>
    /// structure elemanların üzerine gelen uniform yükleri hesaplar.Hesaplanan yükler çelik ve betonarme eleman oluşturulurken
    /// otomatik olarak analiz modeline aktarılır.
    /// </summary>
    public partial class StructureElementLoads : AutoSavable
    {
        /// <summary>
        /// The element's finite-element loads.
        /// </summary>
        public Load[] Loads { get { return loads.ToArray(); } }
        /// <summary>
        /// The element's model loads (StLoad), put on its finite elements when it is meshed.
        /// </summary>
        public StLoad[] Loadst { get { return loads_st.ToArray(); } }

        /// <summary>
        /// Reads both load lists and then removes them through the matching RemoveLoads overloads.
        /// Overload resolution picks the Load or StLoad version from the array type.
        /// </summary>
        public void ClearAll()
        {
            var loadlist = this.Loads.ToList();
            var loadstlist = this.Loadst.ToList();
           
            this.RemoveLoads(loadlist.ToArray());
            this.RemoveLoads(loadstlist.ToArray());

        }

        public void AddLoads(params Load[] loads)
        {
            this.loads.AddRange(loads.Except(this.loads));
        }

        public void RemoveLoads(params Load[] loads)
        {
            this.loads.RemoveAll(loads.Contains);
        }
        public void AddLoads(params StLoad[] loads)
        {
            loads_st.AddRange(loads.Except(loads_st));
        }

        public void RemoveLoads(params StLoad[] loads)
        {
            loads_st.RemoveAll(loads.Contains);
        }
        public void ClearAutoLoads()
        {
            loads.RemoveAll(l => l.LoadAddType == LoadAddType.Automatic);
            loads_st.RemoveAll(l => l.LoadType == LoadAddType.Automatic);
        }

        /// <summary>
        /// Meant to remove loads by load case and runtime type. Callers pass the Type object
        /// itself, not an instance.
        /// </summary>
        public void RemoveLoads(LoadCase loadcase, Type loadtype)
        {
            loads.RemoveAll(l => l.LoadPattern == loadcase && loadtype.IsInstanceOfType(l));
            loads_st.RemoveAll(l => l.LoadCase == loadcase && loadtype.IsInstanceOfType(l));
        }
        
        /// <summary>
        /// A new store holding the same loads.
        /// </summary>
        public StructureElementLoads CreateCopy()
        {
            var copy = new StructureElementLoads();
            copy.loads.AddRange(loads);
            copy.loads_st.AddRange(loads_st);
            return copy;
        }
    }
}
