/*
 * Base for the member groups of a truss. Each derived part builds its frame array through
 * CreateArrayInner, and CreateArray then applies NonVisibleIndex to the array's first select
 * group. CreateCopy clones the part and gives the clone its own index array.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    public abstract partial class  GeneralTrussPart
    {
        /// <summary>
        /// gorulsun mu
        /// </summary>
        bool visible;
        /// <summary>
        /// npn visible elemanlar
        /// </summary>
        int[] nonVisibleIndex;
        public GeneralTrussPart()
        {

        }
        /// <summary>
        /// gorulsun mu?
        /// </summary>
        public bool Visible { get => true; set { } }
         public ArrayFrame LastArrayFrame { get; set; }

        public ArrayFrame CreateArray(Truss truss)
        {
            ArrayFrame array = CreateArrayInner(truss);
            int[] data = nonVisibleIndex;
            // With no array or no index list, the array is returned as built. Otherwise
            // SetIndexRange runs over the group's TotalCount, then SetIndex(false, …) runs for
            // each listed index; indices above TotalCount are skipped.
            if (array != null && data != null)
            {
                ArraySelectGroup group = array.SelectGroups[0];
                group.SetIndexRange(group.TotalCount, false);
                foreach (int item in data)
                {
                    if (item <= group.TotalCount)
                    {
                        group.SetIndex(false, item);
                    }
                }

            }
            return array;

        }

        /// <summary>
        /// create copy
        /// </summary>
        /// <returns></returns>
        public GeneralTrussPart CreateCopy()
        {

            int[] newint = null;
            if (NonVisibleIndex != null)
            {
                newint = new int[NonVisibleIndex.Length];
                for (int i = 0; i < NonVisibleIndex.Length; i++)
                {
                    newint[i] = NonVisibleIndex[i];
                }
            }

            // MemberwiseClone is shallow, so fields such as LastArrayFrame stay shared. Only the
            // index array is replaced, by the copy made above, so edits to one part's list do not
            // reach the other.
            GeneralTrussPart base2 = this.MemberwiseClone() as GeneralTrussPart;
            base2.NonVisibleIndex = newint;
            return base2;
        }

        /// <summary>
        /// gorulmeyecek index
        /// </summary>
        public int[] NonVisibleIndex { get => nonVisibleIndex; set => nonVisibleIndex = value; }

        /// <summary>
        /// Same steps as the Truss overload, applied to a Truss2.
        /// </summary>
        public ArrayFrame CreateArray(Truss2 truss)
        {
            ArrayFrame array = CreateArrayInner(truss);
            int[] data = nonVisibleIndex;
            if (array != null && data != null)
            {
                ArraySelectGroup group = array.SelectGroups[0];
                group.SetIndexRange(group.TotalCount, false);
                foreach (int item in data)
                {
                    if (item <= group.TotalCount)
                    {
                        group.SetIndex(false, item);
                    }
                }

            }
            return array;

        }

    
    }
}
