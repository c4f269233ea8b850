using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.FiniteElements.SectionCuts
{
    /// <summary>
    /// A group of section cuts through the model whose forces are summed (pier forces).
    /// </summary>
    public class SectionCutGroups
    {
        /// <summary>
        /// The elements the group cuts through (a pier's shells, a column's frames).
        /// </summary>
        public List<FiniteElement> elements = new List<FiniteElement>();

        public SectionCutStatus SectionCutStatus { get; set; }

        /// <summary>
        /// The cuts DoSectionCut made, from the bottom up.
        /// </summary>
        public List<SectionCut> SectionCuts { get; } = new List<SectionCut>();

        /// <summary>
        /// Cuts the group at each level (Z) of its elements' nodes but the lowest: each cut holds
        /// the nodes on that level and the elements below it that end there.
        /// </summary>
        public void DoSectionCut()
        {
            SectionCuts.Clear();
            var levels = elements.SelectMany(e => e.Nodes).Select(n => n.Z).Distinct().OrderBy(z => z).Skip(1);
            foreach (var z in levels)
                SectionCuts.Add(new SectionCut { Elements = elements.Where(e => e.Nodes.Any(n => n.Z == z) && e.Nodes.All(n => n.Z <= z)).ToArray(), Elevation = z });
        }
    }

    public enum SectionCutStatus
    {
        /// <summary>
        /// Cut at the nodes of the elements.
        /// </summary>
        Nodemode
    }

    public class SectionCut
    {
        public FiniteElement[] Elements;
        public double Elevation;

        /// <summary>
        /// The forces across the cut from the elements' end forces (six a node, global axes, at
        /// GlobalElementNumber times 12, 12, 18 or 24 of frames, links, three- and four-node
        /// shells), times modalcoef: V2 (X), V3 (Y), P compressive and tensile, M2, M3 and T.
        /// </summary>
        public void ExtractForcesForModal(out double[] forces, double[] frameforces, double[] linkforces, double[] shell3forces, double[] shell4forces, double modalcoef)
        {
            forces = new double[7];
            foreach (var element in Elements)
            {
                var source = element is LinkFE ? linkforces : element is Shell3FE ? shell3forces : element is Shell4FE ? shell4forces : frameforces;
                int start = element.GlobalElementNumber * element.NodeCount * 6;
                for (int k = 0; k < element.NodeCount; k++)
                {
                    if (element.Nodes[k].Z != Elevation) continue;
                    var f = source.Skip(start + k * 6).Take(6).Select(v => v * modalcoef).ToArray();
                    forces[0] += f[0]; forces[1] += f[1];
                    if (f[2] < 0) forces[2] += f[2]; else forces[3] += f[2];
                    forces[4] += f[3]; forces[5] += f[4]; forces[6] += f[5];
                }
            }
        }
    }
}
