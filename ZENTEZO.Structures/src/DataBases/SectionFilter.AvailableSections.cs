/*
 * Holds, for code in the same assembly, the list of SectionInfo entries kept by the AutoSavable
 * section filter.
 */
using CoreApi.AutoSaving;
using System.Collections.Generic;
using SectionDesigner;

namespace ZENTEZO.Structures.DataBases
{
    /// <summary>
    /// Kesit database filtresi
    /// </summary>
    public partial class SectionFilter : AutoSavable
    {
        #region Fields
        internal List<SectionInfo> avaiblesections;

        #endregion Fields
        #region Constructors
        #endregion Constructors
        #region Methods
        #endregion Methods
        #region Methods



        #endregion Methods
    }
}
