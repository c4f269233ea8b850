using System.Collections.Generic;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.StructureGroups
{
    namespace ColumnGroup
    {
        // Members ColumnGroup.cs reads that no file declared.
        public abstract partial class ColumnGroup
        {
            /// <summary>
            /// The column and beam parts of the built-up column, in the order they were added.
            /// </summary>
            protected new List<AutoSavable> Elements { get; } = new List<AutoSavable>();
        }
    }
}
