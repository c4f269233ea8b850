/*
 * Abstract, auto-saved base of the design codes, tied to its CodeGroup. RunDesign resets the
 * structure's detailed limit-state results, recalculates its blocks with the group's earthquake
 * code, and then hands over to the derived code's CalculateInner.
 */
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract class CodeDesigner : AutoSavable
    {
        CodeGroup group;
        public CodeGroup Group
        {
            get => group;

            set
            {
                group = value;
            }
        }

        public abstract CodeDesignerType DesignType { get; }

        internal CodeDesigner() { }
        public CodeDesigner(CodeGroup group) => Group = group;

        protected abstract void CalculateInner();

        /// <summary>
        /// RunDesign needs this to be a CodeDesignerBase with Yapı set, or the as-cast gives null
        /// and the property access throws. Without a group, null is passed to CalculateBlocks as
        /// the earthquake code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunDesign()
        {
            (this as CodeDesignerBase).Yapı.Results.DetailedAnalysisResults = new FiniteElements.LimitStates.DetailLimitStates();
            // The design results are kept by the structure's blocks.
            (this as CodeDesignerBase).Yapı.CalculateBlocks(Group?.EartQuakeCode);
            CalculateInner();

        }

        public virtual void SetPreAnalysisParameters()
        {
            return;
        }
    }
}
