/*
 * Holds the copies made by a copy operation, grouped by kind: elements, groups, connection
 * details, grids and stories. GetAll flattens them into one object array. Combine appends another
 * result's arrays to this one's. Both methods read all five arrays, so every array must be set,
 * possibly empty, before either is called.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.CopyOperations
{
    public class CopyResult
    {

        /// <summary>
        /// Leaves all five arrays null until they are assigned.
        /// </summary>
        public CopyResult()
        {

        }

        public StructureElement[] CopyiedElements { get; set; }
        public StructureGroup[] CopyiedGroups { get; set; }
        public DetailBase[] CopyiedConnection { get; set; }
        public Grid[] CopyiedGrid { get; set; }

        public Story[] CopyiedStory { get; set; }

        /// <summary>
        /// Items come out in a fixed order: elements, then groups, connections, grids and stories.
        /// A null array makes AddRange throw ArgumentNullException.
        /// </summary>
        public object[] GetAll()
        {
            List<object> all = new List<object>();
            all.AddRange(CopyiedElements);
            all.AddRange(CopyiedGroups);
            all.AddRange(CopyiedConnection);
            all.AddRange(CopyiedGrid);
            all.AddRange(CopyiedStory);
            return all.ToArray();
        }

        /// <summary>
        /// Builds new arrays with this result's items first and the other result's after them. The
        /// other result is left unchanged, and both must have all five arrays set.
        /// </summary>
        protected void Combine(CopyResult result)
        {


            List<StructureElement> elements = new List<StructureElement>();
            elements.AddRange(CopyiedElements);
            elements.AddRange(result.CopyiedElements);
            CopyiedElements = elements.ToArray();

            List<StructureGroup> groups = new List<StructureGroup>();
            groups.AddRange(CopyiedGroups);
            groups.AddRange(result.CopyiedGroups);
            CopyiedGroups = groups.ToArray();

            List<DetailBase> dETAILS = new List<DetailBase>();
            dETAILS.AddRange(CopyiedConnection);
            dETAILS.AddRange(result.CopyiedConnection);
            CopyiedConnection = dETAILS.ToArray();

            List<Grid> gridres = new List<Grid>();
            gridres.AddRange(CopyiedGrid);
            gridres.AddRange(result.CopyiedGrid);
            CopyiedGrid = gridres.ToArray();

            List<Story> storyres = new List<Story>();
            storyres.AddRange(CopyiedStory);
            storyres.AddRange(result.CopyiedStory);
            CopyiedStory = storyres.ToArray();
        }
    }
}
