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
        /// Always returns null.
        /// </summary>
        public Load[] Loads { get { return null; } }
        /// <summary>
        /// Always returns null, the same as Loads.
        /// </summary>
        public StLoad[] Loadst { get { return null; } }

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

        }

        public void RemoveLoads(params Load[] loads)
        {

        }
        public void AddLoads(params StLoad[] loads)
        {

        }

        public void RemoveLoads(params StLoad[] loads)
        {

        }
        public void ClearAutoLoads()
        {

        }

        /// <summary>
        /// Meant to remove loads by load case and runtime type. Callers pass the Type object
        /// itself, not an instance.
        /// </summary>
        public void RemoveLoads(LoadCase loadcase, Type loadtype)
        {

        }
        
        /// <summary>
        /// Always returns null, so callers must not assume a copy exists.
        /// </summary>
        public StructureElementLoads CreateCopy()
        {
            return null;
        }
    }
}
