/*
 * Collects frames into a frame system and merges them into FrameGroup objects. Add appends frames
 * to the working list bufer and refreshes the Frames snapshot. Create then runs MergeFrames, which
 * joins each frame to an adjacent group, wraps it in a new group or flags it, followed by
 * ResolveFrameGroups, which re-adds groups and disposes extra groups reached from linear ones.
 * Query methods then use Frames and SortedNodes to find frames around two nodes, build one FrameFE
 * from them and group nodes into stories.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Grids.GridSystems;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.FrameSystems
{
    public partial class FrameSystem
    {
        #region Construction Variables
        /// <summary>
        /// Working list that MergeFrames and ResolveFrameGroups change; Frames is refreshed only by
        /// Add, so after Create it no longer matches bufer.
        /// </summary>
        private List<Frame> bufer = new List<Frame>();
        #endregion

        public Frame[] Frames;
        public NodeSt[] SortedNodes;
        /// <summary>
        /// One flag for each entry of the snapshot MergeFrames takes, in the same order.
        /// </summary>
        public bool[] ConnectedOtherElements;

        #region Construction Methods

        public void Add(params Frame[] fr)
        {
            bufer.AddRange(fr);
            Frames = bufer.ToArray();
        }

        /// <summary>
        /// Order matters: ResolveFrameGroups works on the groups MergeFrames puts in bufer and on
        /// the ConnectedOtherElements array MergeFrames allocates.
        /// </summary>
        public void Create()
        {
            MergeFrames();
            ResolveFrameGroups();
        }

        private void MergeFrames() //Finish Merge Operation
        {
            // Loops over a snapshot because bufer grows with new groups during the loop; those new
            // groups are not visited.
            Frame[] frarr = bufer.ToArray();
            ConnectedOtherElements = new bool[frarr.Length];
            for (int i = 0; i < frarr.Length; i++)
            {
                // Candidates are structure frames sharing a node with frarr[i]. Adjacent
                // FrameGroups go to cons, and plain frames stay in conframes only when they are
                // not already in bufer and lie within SameFrameSytemAngle of frarr[i].
                // IsConnectable lets every frame through.
                var conframes = frarr[i].StructureElements.Frames.Where(item => item.CheckNodeConnection(frarr[i])>=0).ToArray();
                var cons = conframes.Where(item => item is FrameGroup).Select(item => item as FrameGroup).ToArray();
                conframes = conframes.Except(cons).Except(bufer).Where(item=>IsConnectable(item.ConnectedElements)).Where(item =>
                {
                    double ang = Frame.CalculateAngle(frarr[i], item);
                    if (ang < SameFrameSytemAngle) return true;
                    return false;
                }).ToArray();
                frarr[i].HightLight();
                // With no aligned neighbour, the frame joins the one adjacent group or starts its
                // own. Aligned neighbours with no adjacent group only set the flag. Otherwise its
                // nodes are rewired, and it joins the single group or forms a new group with its
                // neighbours.
                if (conframes.Length <= 0)
                {
                    if (cons.Length ==1)
                    {
                        cons[0].Add(frarr[i]);
                    }
                    else
                    {
                        // The new group's flag records whether frarr[i] has any connected
                        // elements.
                        bool conyesesle = frarr[i].ConnectedElements.Length > 0;
                        FrameGroup frameGroup = new FrameGroup();
                        frameGroup.Add(frarr[i], conyesesle);
                        bufer.Add(frameGroup);
                    }
                }
                else if (cons.Length == 0)
                {
                    ConnectedOtherElements[i] = true;
                    continue;
                }
                else if (conframes.Length >=1 || cons.Length>=1)
                {
                    foreach (var item in conframes)
                    {
                        // Any result other than 0, including -1 for no shared node, replaces Node1
                        // with the neighbour's Node1; only 0 replaces Node2.
                        int concontrol = item.CheckNodeConnection(frarr[i].Node1);
                        if (concontrol != 0)
                        {
                            frarr[i].Node1 = item.Node1;
                        }
                        else
                        {
                            frarr[i].Node2 = item.Node1;
                        }
                    }
                    // The bufer.Add in the else branch repeats a frame already listed; the
                    // Distinct call at the end removes such repeats by reference.
                    if (cons.Length == 1)
                    {
                        cons[0].Add(frarr[i]);
                    }
                    else
                    {
                        bufer.Add(frarr[i]);
                        FrameGroup group = new FrameGroup();
                        group.Add(conframes);
                        group.Add(frarr[i], false);
                        bufer.Add(group);
                    }
                }
            }
            bufer = bufer.Distinct().ToList();
        }
        
        private void ResolveFrameGroups()
        {
            // Walks backwards because each group is removed at i and appended at the end; appended
            // items lie above i and are not revisited.
            for (int i = bufer.Count - 1; i >= 0; i--)
            {
                if(bufer[i] is FrameGroup)
                {
                    FrameGroup fr = bufer[i] as FrameGroup;
                    bufer.RemoveAt(i);
                    // A one-frame group puts its frame back into bufer, removes the group from the
                    // frame's grid collection and stores the group in Remainder; the branches
                    // below still re-add the group.
                    if (fr.Frames.Length == 1)
                    {
                        bufer.Add(fr.Frames[0]);
                        fr.Frames[0].ParentGridCollection?.Frames.Remove(fr);
                        fr.Frames[0].Remainder = fr;
                    }
                    if (fr.CurveElementType == ZENTEZO.SolidL.Curves.CurveElementType.Line)
                    {
                        if (IsConnectable(fr.ConnectedElements))
                        {
                            // Every other FrameGroup reached by ElementTraverse from fr is
                            // disposed before fr is kept.
                            var traelements = ZENTEZO.STBridge.STBAlgorithms.ElementTraverse(fr, item => !(item is FrameGroup));
                            var otherBeam = traelements.ToList();
                            var groups = otherBeam.Where(item => item is FrameGroup).ToList();
                            groups.Remove(fr);
                            foreach (var item in groups)
                            {
                                item.Dispose();
                            }
                            bufer.Add(fr);
                            // Flags the entry of Frames that holds the group's last frame; if that
                            // frame is not in Frames, IndexOf returns -1 and the indexing throws.
                            ConnectedOtherElements[Array.IndexOf(Frames, fr.Frames.Last())] = true;
                        }
                        else
                        {
                            bufer.Add(fr);
                        }
                    }
                    else
                    {
                        bufer.Add(fr);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for any input, so every IsConnectable filter and test in this class passes.
        /// </summary>
        private bool IsConnectable(StructureElement[]  a)
        {
            return true;
        }
        #endregion


        /// <summary>
        /// Each story group becomes a Story whose nodes are the NodeSt entries matching each
        /// frame's Node1, taking the first match from TakeAndInd. nodes is filled separately from
        /// the frames themselves.
        /// </summary>
        public void CalculateStoryGroupNodes(out ZENTEZO.Structures.Grids.Story[] katlar, out NodeSt[] nodes)
        {
            var stb = GetNodeLst();
            var stbnodes = stb.Select(item => new NodeSt(item)).ToArray();
            var storygroups=ZENTEZO.STBridge.STBAlgorithms.StoryStatciGroup(Frames.Select(item=>new ZENTEZO.STBridge.STBFrame(item)).ToArray(), stbnodes);

            var stories = storygroups.Select(item => {
                int[] indices = item.Select(item2 => stbnodes.TakeAndInd(item3 => item3 == item2.Node1).First().Ind).ToArray();
                return new ZENTEZO.Structures.Grids.Story { Nodes = NodeSt.TakeByi(stbnodes, indices).ToArray() }; }).ToArray();
            katlar= stories;
            nodes=Structure.GetNodeArrFromFrame(Frames);
        }
        /// <summary>
        /// Returns the frames touching either SortedNodes entry whose vertical extent, |Start.Z -
        /// End.Z|, is at most CalculateRangeHeight for the pair, shortest first; SortedNodes must
        /// already be filled.
        /// </summary>
        public Frame[] FindFramesTwoNodeRange(int node1index, int node2index)
        {
            double maxHeight = CalculateRangeHeight(node1index, node2index);
            var s1 = Frames.Where(item => item.CheckNodeConnection(SortedNodes[node1index]) != -1 || item.CheckNodeConnection(SortedNodes[node2index]) != -1).OrderBy(item => Math.Abs(item.Start.Z - item.End.Z));
            var s2 = s1.ToArray();
            var ia = s2.Where(item => Math.Abs(item.Start.Z - item.End.Z) <= maxHeight);
            Frame[] s3 = ia.ToArray();
            return s3;
        }

        /// <summary>
        /// Picks the allowed frame with the largest vertical extent and wraps it as a FrameFE
        /// between the given nodes. Returns null only when no frame touches either node; a node
        /// missing from SortedNodes gives index -1, and an empty filtered set makes s3[^1] throw.
        /// </summary>
        public ZENTEZO.FiniteElements.FrameFE FindFrameGroupFromTwoNodes(NodeSt node1, NodeSt node2)
        {
            int node1index = Array.IndexOf(SortedNodes, node1);
            int node2index = Array.IndexOf(SortedNodes, node2);
            double maxHeight=CalculateRangeHeight(node1index, node2index);
            var s1 = Frames.Where(item => item.CheckNodeConnection(SortedNodes[node1index]) != -1 || item.CheckNodeConnection(SortedNodes[node2index]) != -1).OrderBy(item => Math.Abs(item.Start.Z - item.End.Z));
            if (s1.Count() == 0) return null;
            var s2 = s1.ToArray();
            var ia = s2.Where(item => Math.Abs(item.Start.Z - item.End.Z) <= maxHeight);
            Frame[] s3 = ia.ToArray();

            var df = s3[^1];
            // Both clamps keep the ratio finite: a frame dropping 3 over a length of 5 gives
            // SeismicLoadRatio 0.6, while one whose End lies above its Start gets hes 0.01 and a
            // ratio near zero.
            double h= Math.Max(df.Start.DistanceTo(df.End), 0.01);
            double hes = Math.Max(df.Start.Z - df.End.Z, 0.01);
            
            return new FrameFE(df, node1.NodeFe, node2.NodeFe, df.SectionProfileModel?.FeSection, df.Material?.Fematerial, FrameAxis.XZ) { SeismicLoad = EFrameSeismicLoad.Column_Three_Elastic, SeismicLoadRatio = hes / h };
        }
    }
}
