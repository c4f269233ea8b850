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

            /// <summary>
            /// The kind of built-up column.
            /// </summary>
            protected ClumnTypes types;

            /// <summary>
            /// The members a kind lays itself in CreateParts (beside its column parts' columns).
            /// </summary>
            protected List<StructureElements.Frames.Frame> frames = new List<StructureElements.Frames.Frame>();

            protected List<StructureElements.StructureElement> elements = new List<StructureElements.StructureElement>();

            /// <summary>
            /// The base point's coordinates and the height.
            /// </summary>
            protected double Px => P1.X;

            protected double Py => P1.Y;

            protected double Pz => P1.Z;

            protected float h => H;
        }

        /// <summary>
        /// Kinds of built-up columns.
        /// </summary>
        public enum ClumnTypes
        {
            Normal,
            DoubleChannelCrane,
        }
    }
}
