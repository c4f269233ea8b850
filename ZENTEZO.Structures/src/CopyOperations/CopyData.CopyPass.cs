using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.CopyOperations
{
    // One pass of the copier (Copyer): what is copied, by which transformation, and the copies.
    public partial class CopyData
    {
        public CopyData(StructureElement[] elements, StructureGroup[] groups, DetailBase[] details, Grid[] grids, Story[] stories, Structure structure) : this()
        {
            copyelements = elements ?? new StructureElement[0];
            copygroup = groups ?? new StructureGroup[0];
            copyDetailList = (details ?? new DetailBase[0]).ToList();
            copygrid = grids ?? new Grid[0];
            copystory = stories ?? new Story[0];
            this.structure = structure;
        }

        public Structure structure { get; set; }

        public MatrixDG transformation { get => Transform; set => Transform = value; }

        public StructureElement[] copyelements { get; } = new StructureElement[0];

        public StructureGroup[] copygroup { get; } = new StructureGroup[0];

        /// <summary>
        /// The groups still to be copied with the details (those the group step left uncopied).
        /// </summary>
        public List<StructureGroup> copyGuruopList => copygroup.Where(g => g.CopiedElement == null).ToList();

        public List<DetailBase> copyDetailList { get; } = new List<DetailBase>();

        public Grid[] copygrid { get; } = new Grid[0];

        public Story[] copystory { get; } = new Story[0];

        public List<StructureElement> copyiedelements { get; } = new List<StructureElement>();

        public List<StructureGroup> copyiedgroups { get; } = new List<StructureGroup>();

        public List<DetailBase> copyiedDetails { get; } = new List<DetailBase>();

        public List<Grid> copyiedgrid { get; } = new List<Grid>();

        public List<Story> copyiedstory { get; } = new List<Story>();

        /// <summary>
        /// The copies made in this pass (each knows its source as BaseElement).
        /// </summary>
        public IEnumerable<StructureElement> GetoOldElements()
        {
            return copyiedelements;
        }
    }
}
