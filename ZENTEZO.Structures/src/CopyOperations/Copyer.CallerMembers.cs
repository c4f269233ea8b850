/*
 * Holds what a caller hands the copier to work on: the elements, details, grids, groups and
 * stories to copy, the structure, the transformation matrices, and two group and detail lists that
 * start empty.
 */
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.CopyOperations
{
    // Values the callers of Copyer set and read under these names.
    public partial class Copyer
    {
        /// <summary>
        /// Null until a caller sets it, as are the other arrays here.
        /// </summary>
        public StructureElement[] Elements { get; set; }

        public DetailBase[] copydetail { get; set; }

        public Grid[] copygrid { get; set; }

        public StructureGroup[] copygroup { get; set; }

        public Story[] copystory { get; set; }

        /// <summary>
        /// Starts as an empty list, so it can be added to at once; a setter can still replace it,
        /// even with null.
        /// </summary>
        public List<StructureGroup> passiveGroups { get; set; } = new List<StructureGroup>();

        public List<DetailBase> passivecondetail { get; set; } = new List<DetailBase>();

        public Structure structure { get; set; }

        public MatrixDG[] transforms { get; set; }
    }
}
