/*
 * Adds rebar-related members to the concrete column, which also declares the anchorable and
 * rebar-parent interfaces.
 */
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.ConcreteRebar;
using SectionDesigner;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class ConcreteColumn : Column, IAncharableObject,IRebarParent
    {
        /// <summary>
        /// Internal, so any class in the same assembly can read or replace this column's concrete
        /// info.
        /// </summary>
        internal ConcreteRebar.ConcreteInfos.ColumnConcreteInfo columnconcreteinfo;
        #region Rebar Region

        private void UpdateStirrupInfo()
        {
        }

        #endregion
        #region Interface (IAnchorable)Mathods

        #endregion
        #region new
        #endregion
    }

}
