using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameArray;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from GeneralTrussPart.cs.
namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    partial class GeneralTrussPart
    {
        /// <summary>
        /// Same steps as the Truss overload, for Truss2.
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
