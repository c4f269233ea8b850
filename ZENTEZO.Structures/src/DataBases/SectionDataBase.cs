/*
 * Holds one static list of section groups, created and filled by the static constructor.
 * LoadDataBase runs loadcoldforms, then assingsectionproperties, then Update on every group, so
 * groups are complete before a lookup can reach them. readgeneral turns text, one section per
 * line, into sections and files each one under the group named by its GroupName, creating the
 * group when it first appears. The lookups scan groups in insertion order, and the sections of
 * each group in their own order, and return the first match or null. The filter methods keep what
 * StructureAppSettings.Instance.MaterialFilter accepts for a given structure.
 */
#region

using System.Collections.Generic;
using System.IO;
using SectionDesigner;

#endregion

namespace ZENTEZO.Structures.DataBases
{
    public partial class SectionDataBase
    {
        #region data

        /// <summary>
        /// Every static member shares this list. Groups keep the order they were first added in,
        /// and that order sets the order of every lookup and every returned array.
        /// </summary>
        private static readonly List<SectionGroup> sectiondatabase;
        #endregion

        #region

        static SectionDataBase()
        {
            sectiondatabase = new List<SectionGroup>();
            // The static constructor runs before any static member is first used, so callers see
            // the list only after it is loaded.
            LoadDataBase();
        }

        private static void LoadDataBase()
        {
            loadcoldforms();
            assingsectionproperties();
            // Update runs last, after the sections and their properties are in place.
            sectiondatabase.ForEach(item => item.Update());
        }




        private static void assingsectionproperties()
        {
        }

        #endregion


        #region readsection
        /// <summary>
        /// ToArray makes a new array on each call, so callers can't change the list through it,
        /// though the group objects inside are shared.
        /// </summary>
        public static SectionGroup[] SectionGroup => sectiondatabase.ToArray();


        /// <summary>
        /// Keeps, in database order, the groups that MaterialFilter accepts for the structure; the
        /// array is empty when none pass.
        /// </summary>
        public static SectionGroup[] GetFilteredSectionGroup(Structure structure)
        {
            var gr = new List<SectionGroup>();
            for (var i = 0; i < sectiondatabase.Count; i++)
            {
                if (StructureAppSettings.Instance.MaterialFilter(structure, sectiondatabase[i]))
                    gr.Add(sectiondatabase[i]);
            }
            return gr.ToArray();
        }
        public static AnalysisSection[] GetFilteredSectionsFromGroup(SectionGroup group, Structure structure)
        {
            var secs = new List<AnalysisSection>();
            for (var i = 0; i < group.Sections.Length; i++)
            {
                if (StructureAppSettings.Instance.MaterialFilter(structure, group.Sections[i]))
                    secs.Add(group.Sections[i]);
            }
            return secs.ToArray();
        }
        public static SectionGroup GetSectionGroup(string groupname)
        {
            for (var i = 0; i < sectiondatabase.Count; i++)
            {
                // The match is exact and case-sensitive, and the first group with that name is
                // returned.
                if (sectiondatabase[i].GroupName == groupname) return sectiondatabase[i];
            }
            return null;
        }
        private static void readgeneral(string text, ArcelorSectionType tip)
        {
            using (var sw = new StringReader(text))
            {
                var allspaceline = sw.ReadLine();
                // Reading stops at the end of the text or at the first empty line, so lines after
                // a blank line are never read.
                while (!string.IsNullOrEmpty(allspaceline))
                {
                    var values = allspaceline.Split(TxtSplitter.Txtsplitter);
                    var section = ArcelorSections.CreateSection(null, values, tip);
                    // The explicit cast throws when CreateSection returns a section that isn't an
                    // ArcelorSection.
                    var item = GetSectionGroup(((ArcelorSection)section).GroupName);
                    // Lines with the same group name land in one group: lines for A, B, A give two
                    // groups, with A holding two sections.
                    if (item == null)
                    {
                        item = new SectionGroup { GroupName = ((ArcelorSection)section).GroupName };
                        sectiondatabase.Add(item);
                    }
                    item.AddSection(section);
                    allspaceline = sw.ReadLine();
                }
            }
        }


        public static T Getsection<T>(string groupname, int index) where T : AnalysisSection
        {
            var gr = GetSectionGroup(groupname);
            // An unknown group name or an index outside 0 to Length - 1 gives null instead of
            // throwing; a section that isn't a T also gives null through the as cast.
            if (gr == null || index < 0 || index >= gr.Sections.Length) return null;
            return gr.Sections[index] as T;
        }
        public static T Getsection<T>(string groupname, string sectionname) where T : AnalysisSection
        {
            for (var i = 0; i < sectiondatabase.Count; i++)
            {
                var gr = sectiondatabase[i];
                if (gr.GroupName != groupname) continue;
                for (var j = 0; j < gr.Sections.Length; j++)
                {
                    // The first name match decides, so if that section isn't a T the result is
                    // null even when a later section would fit.
                    if (gr.Sections[j].SectionName == sectionname) return gr.Sections[j] as T;
                }
            }
            return null;
        }
        public static AnalysisSection[] GetAllSections()
        {
            var sections = new List<AnalysisSection>();
            for (int i = 0; i < sectiondatabase.Count; i++)
            {
                var gr = sectiondatabase[i];
                for (var j = 0; j < gr.Sections.Length; j++)
                {
                    sections.Add(gr.Sections[j]);
                }
            }
            return sections.ToArray();
        }
        /// <summary>
        /// Follows the same rule as the overload above but searches every group, so a name found in
        /// two groups returns the one in the earlier group.
        /// </summary>
        public static T Getsection<T>(string sectionname) where T : AnalysisSection
        {
            for (var i = 0; i < sectiondatabase.Count; i++)
            {
                var gr = sectiondatabase[i];
                for (var j = 0; j < gr.Sections.Length; j++)
                {
                    if (gr.Sections[j].SectionName == sectionname) return gr.Sections[j] as T;
                }
            }
            return null;
        }
        #endregion
    }
}
