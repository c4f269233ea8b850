/*
 * Groups braces with the beam and the two columns around them. CreateGroups turns each
 * BraceConnectedElements record into one group, finding the columns at the main frame's two nodes
 * and keeping the other neighbours as braces. CreateGroup instead clusters records with
 * FindConnected, which consumes the input array by nulling the entries it gathers. It then walks
 * the clusters from smallest to largest and returns the first group that has gathered two columns,
 * or null.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.FrameSystems
{
    public class BraceGroup
    {
        /// <summary>
        /// Filled through an as-cast, so each column is null whenever the frame found is not a
        /// SteelColumn.
        /// </summary>
        public SteelColumn Column1;
        public SteelColumn Column2;
        public SteelBeam Beam;
        public SteelBeam[] Braces;

        internal static BraceGroup[] CreateGroups(BraceConnectedElements[] elements)
        {
            List<BraceGroup> groups = new List<BraceGroup>();
            foreach (var item in elements)
            {
                BraceGroup braceGroup = new BraceGroup();
                // Null when the main frame is not a SteelBeam.
                braceGroup.Beam = item.MainFrame as SteelBeam;
                // f2s and fe2s are the first column frames in the neighbour list that touch the
                // main frame's Node1 and Node2 respectively.
                var f2s = item.ConnectedBraces.FirstOrDefault(item2 => item2 is SteelColumn && item2.CheckNodeConnection(item.MainFrame.Node1) != -1);
                var fe2s = item.ConnectedBraces.FirstOrDefault(item2 => item2 is SteelColumn && item2.CheckNodeConnection(item.MainFrame.Node2) != -1);
                // FindNotConnected is asked about the main frame's node for each of those columns;
                // its result becomes a group column only if it is a SteelColumn.
                var f1 = f2s.FindNotConnected(item.MainFrame.Node1);
                var fe1 = fe2s.FindNotConnected(item.MainFrame.Node2);
                braceGroup.Column1 = f1 as SteelColumn;
                braceGroup.Column2 = fe1 as SteelColumn;
                // Every neighbour except the two columns found is kept, cast with as, so a
                // neighbour that is not a SteelBeam enters the array as null.
                braceGroup.Braces = item.ConnectedBraces.Where(brace => brace != f2s && brace != fe2s).Select(item => item as SteelBeam).ToArray();
                groups.Add(braceGroup);
            }
            return groups.ToArray();
        }

        /// <summary>
        /// The array passed in is changed: every record gathered into a cluster has been set to
        /// null by the end.
        /// </summary>
        internal static BraceGroup CreateGroup(BraceConnectedElements[] groups)
        {
            // Keys are compared by array reference, so each cluster from FindConnected is its own
            // entry, and every value is "Success".
            Dictionary<BraceConnectedElements[],string> dict = new Dictionary<BraceConnectedElements[],string>();

            foreach (var item in groups)
            {
                // FindConnected sets matched entries of groups to null and can return null itself,
                // so nulls are skipped.
                if (item == null) continue;
                var connected = FindConnected(item,groups);
                if (connected == null) continue;
                dict.Add(connected,"Success");
            }
            // Smallest clusters come first: given clusters of 2 and 3 records, the 2-record one is
            // tried first.
            dict = dict.OrderBy(x => x.Key.Length).ToDictionary(x => x.Key, x => x.Value);
            // One BraceGroup is shared by all clusters. Its columns carry over from earlier
            // clusters while Braces is rebuilt for each, so a later cluster can complete the
            // columns an earlier one started.
            BraceGroup braceGroup = new BraceGroup();
            foreach (var item in dict)
            {
                List<SteelBeam> braces = new List<SteelBeam>();
                foreach (var item2 in item.Key)
                {
                    braces.Add(item2.MainFrame as SteelBeam);
                    foreach (var item3 in item2.ConnectedBraces)
                    {
                        if (item3 is SteelColumn)
                        {
                            // The first column met fills Column1 and the next fills Column2; any
                            // later columns are ignored.
                            if (braceGroup.Column1 == null)
                            {
                                braceGroup.Column1 = item3 as SteelColumn;
                            }
                            else
                            {
                                if (braceGroup.Column2 == null)
                                {
                                    braceGroup.Column2 = item3 as SteelColumn;
                                }
                            }
                        }
                        else
                        {
                            braces.Add(item3 as SteelBeam);
                        }
                    }
                    // Removes repeated references, since a brace can be listed by several records
                    // of one cluster.
                    braces = braces.Distinct().ToList();
                }
                braceGroup.Braces = braces.ToArray();
                // The first cluster that yields both columns is returned.
                if (item.Value == "Success" && (braceGroup.Column1 != null && braceGroup.Column2 != null))
                {
                    return braceGroup;
                }
            }
            return null;
        }
        /// <summary>
        /// Collects each non-null entry that element.IsConnectedTo reports as linked, including
        /// element itself when present, and nulls it in elements. A single match is reported as
        /// null; when element is in the array, that single match is element alone.
        /// </summary>
        internal static BraceConnectedElements[] FindConnected(BraceConnectedElements element, BraceConnectedElements[] elements)
        {
            List<BraceConnectedElements> connecteds = new List<BraceConnectedElements>();
            for (var i=0; i<elements.Length; i++)
            {
                if (elements[i] != null && element.IsConnectedTo(elements[i]))
                {
                    connecteds.Add(elements[i]); elements[i] = null;
                }
            }
            connecteds = connecteds.Distinct().ToList();
            if (connecteds.Count == 1) return null;
            return connecteds.ToArray();
        }
    }
}
