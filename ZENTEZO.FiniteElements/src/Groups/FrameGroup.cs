using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Numerics.LinearAlgebra;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics;
using FeMesher;
using ZENTEZO.FiniteElements.Springs;


namespace ZENTEZO.FiniteElements.Groups
{
    /// <summary>
    /// One dimensional multi elemnt linear element.User need to define one <see cref="FrameGroup"/> as one beam/column.
    /// One <see cref="FrameGroup"/> may contain One or more element.If it contains more than one element,the mesh
    /// algorithm automatically computes intermadiate points and create many smaller elements aligned with global 
    /// axis.If one element,the element are alignede with <see cref="FrameGroup.Node1"/> and <see cref="FrameGroup.Node2"/>.
    /// Elements share the same section and material properties.
    /// </summary>
    public partial class FrameGroup : FiniteElementGroup
    {

        /// <summary>
        /// Creates new <see cref="FrameGroup"/>
        /// </summary>
        /// <param name="fizikseleleman">Owner of this frame group</param>
        /// <param name="node1">Node of start of this frame group</param>
        /// <param name="node2">Node of end of this frame group</param>
        /// <param name="sec">Sectional properties of this frame group</param>
        /// <param name="malzeme">Material properties of this frame group</param>
        public FrameGroup(IPhysicalElement fizikseleleman, NodeFE node1, NodeFE node2, FrameSectionFE sec, MaterialFE malzeme) : base(fizikseleleman, malzeme)
        {
            this.node1 = node1;
            this.node2 = node2;
            this.section = sec;

            // Runs after both nodes are set. ReplaceNodes reaches it again through Create when the
            // nodes change.
            findelementaxis();


        }

        /// <summary>
        /// First node.
        /// </summary>
        public NodeFE Node1 { get { return node1; } set { node1 = value; } }

        /// <summary>
        /// Second node.
        /// </summary>
        public NodeFE Node2 { get { return node2; } set { node2 = value; } }

        /// <summary>
        /// Section data of the element.
        /// </summary>
        public FrameSectionFE Section { get { return section; } set { section = value; } }

        /// <summary>
        /// Release at the start end of the group
        /// </summary>
        public FrameEndRelease StartEndRelese { get; set; }

        /// <summary>
        /// Release at the end end of the group
        /// </summary>
        public FrameEndRelease EndEndRelese { get; set; }

        /// <summary>
        /// Winkler foundation factor as force/unit length/unit deflection (the subgrade modulus
        /// times the width of contact)
        /// </summary>
        public float? ElasticFoundationFactor_K { get; set; }

        /// <summary>
        /// Creates a copy of this group.
        /// </summary>
        /// <returns>A copy</returns>
        public override BaseFeObject CreateCopy()
        {
            // Only nodes, section, material and owner are passed on, and the copy shares those
            // objects. End releases, ElasticFoundationFactor_K and the mesh are not carried over.
            var newframe = new FrameGroup(this.PhysicalElement, this.Node1, this.Node2, this.Section, this.Malzeme);
            return newframe;
        }
        /// <summary>
        /// Replaces nodes in a group forcling the values.
        /// </summary>
        /// <param name="nodesdata">Dictionary: key:existing node,values:new node</param>
        public override void ReplaceNodes(Dictionary<NodeFE, NodeFE> nodesdata)
        {
            // Both nodes must be keys of nodesdata, or the indexer throws KeyNotFoundException.
            // Node1 is already replaced when the Node2 lookup fails.
            Node1 = nodesdata[Node1];
            Node2 = nodesdata[Node2];
            // Axes are recomputed for the new end positions. The existing mesh is left as it is.
            Create();
        }

        /// <summary>
        /// Recalculates the Direction Cosine
        /// </summary>
        public override void Create()
        {
            findelementaxis();
        }

        /// <summary>
        /// A unit vector along the member's axis, from the member's I-End (end) joint to the
        /// member's J-End joint.
        /// </summary>
        public Vector3d Axis1
        {
            get
            {
                return x;
            }
        }

        /// <summary>
        /// A unit vector along the member's axis, aligned with the member's strong axis of bending.
        /// </summary>
        public Vector3d Axis2
        {
            get
            {
                return y;
            }
        }

        /// <summary>
        /// A unit vector along the member's axis, aligned with the member's bending other than 
        /// the strong axis of bending..
        /// </summary>
        public Vector3d Axis3
        {
            get { return z; }
        }
        /// <summary>
        /// For all group type returned as <see cref="True"/>.
        /// </summary>
        public bool IsUsedBuckling { get { return true; } set { } }

        /// <summary>
        /// Returns the index mapping from the element's local numbering to the solver's global
        /// numbering. 
        /// output[0]-> DOF 1 of node 1
        /// output[1]-> DOF 2 of node 1
        /// output[2]-> DOF 3 of node 1
        /// output[3]-> DOF 4 of node 1
        /// output[4]-> DOF 5 of node 1
        /// output[5]-> DOF 6 of node 1
        /// output[6]-> DOF 1 of node 2
        /// output[7]-> DOF 2 of node 2
        /// output[8]-> DOF 3 of node 2
        /// output[9]-> DOF 4 of node 2
        /// output[10]-> DOF 5 of node 2
        /// output[11]-> DOF 6 of node 2 
        /// </summary>
        /// <returns></returns>
        public int[] GetDisplacementIndex()
        {
            //create sorted nodes of element

            var nodes = this.GetSortedNodes(true);

            //create index table for all nodes
            var dizi = new int[12];
            // Each node must hold at least six DOF indices, or Array.Copy throws
            // ArgumentException. Node order follows GetSortedNodes(true).
            Array.Copy(nodes[0].index, 0, dizi, 0, 6);
            Array.Copy(nodes[1].index, 0, dizi, 6, 6);
            return dizi;
        }

        internal FrameGroup() : base() { }

        /// <summary>
        /// Retrieves the finite element from the group.
        /// </summary>
        public FrameAxis FrameAxis { get; }

        internal override void ClearMesh()
        {
            // Elements are disposed but the array is kept, so GroupElements still lists the
            // disposed elements until CreateMeshInner replaces it.
            if (this.GroupElements != null)
            {
                foreach (var item in this.GroupElements)
                {
                    item.Dispose();
                }
            }
            OnStructuralReset(AnalyzeSteps.Meshing);

        }

        /// <summary>
        /// Creates a constant spaced mesh first followed by missing loads,springs etc after that.
        /// Possible missings are body loads,springs.
        /// </summary>
        public override void CreateMeshInner()
        {
            // Split makes SplitCount + 1 new nodes, so the mesh never reuses Node1 and Node2
            // themselves.
            var nodes = Split(node1, node2, SplitCount);
            //hack run create mesh inner for solid and shell group creation
            if (this.GroupElements?.Count() > 0)
            {
                //this only runs for frame group change finiteelements when add run after solve issue
                //we already have some child elements so no node create recreate them
                foreach (var item in this.GroupElements)
                {
                    item.Dispose();
                }
                // Old elements are disposed before the replacement array is built. Both branches
                // then mesh the same way.
                CreateMeshInner(nodes);
            }
            else
                CreateMeshInner(nodes);
        }

        private void CreateMeshInner(NodeFE[] nodes)
        {

            var ordered = GetSortedNodes(true);
            int itemcount = nodes.Length;//if split count==1 if useralready given
            // Each pair of consecutive nodes gives one element, so 5 nodes from SplitCount 4 give
            // 4 elements.
            var eles = new FrameFE[itemcount - 1];
            for (int i = 0; i < itemcount - 1; i++)
            {
                eles[i] = new FrameFE(PhysicalElement, nodes[i], nodes[i + 1], this.Section, this.Malzeme, this.FrameAxis)
                {
                    Modifiers = this.Section.Modifiers,
                    ElasticFoundationFactor_K = ElasticFoundationFactor_K,
                };
            }
            this.groupElements = eles;
            this._nodes = nodes;
        }
        private NodeFE[] Split(NodeFE node1, NodeFE node2,int splitcount)
        {
            // Station i sits at i / splitcount along the chord: for splitcount 4 at 0, 0.25, 0.5,
            // 0.75 and 1. A splitcount of 0 gives 0/0 = NaN for its single station.
            var result = new NodeFE[splitcount+1];
            var vector = RayD.FromPoints(node1.Position, node2.Position);
            for (int i = 0; i <=splitcount; i++)
            {
                var nodepoint = vector.Direction * ((double)i / splitcount);
                // The offset along the chord is added to node1.Position. Every station, the ends
                // included, becomes a new NodeFE created with PhysicalElement.
                result[i] = new NodeFE(nodepoint + node1.Position,PhysicalElement);
            }
            return result;
        }

        internal override void DistrubuteLoadsSpringetc() { }

        internal override NodeFE[] GetAllNodes()
        {
            return Nodes;
        }

        internal NodeFE[] Nodes { get { return _nodes; } }

        /// <summary>
        /// Returns a sorted nodes.
        /// </summary>
        /// <param name="left_to_right">Direction of sort.</param>
        /// <returns>Sorted nodes as array</returns>
        public NodeFE[] GetSortedNodes(bool left_to_right)
        {
            // The array is built on the first call and cached in right_to_left. Later calls return
            // that same instance whatever left_to_right is, even after Node1 or Node2 change.
            if (right_to_left == null)
            {
                if (left_to_right)//ltor
                    right_to_left = new NodeFE[] { Node1, Node2 };
                else
                    right_to_left = new NodeFE[] { Node2, Node1 };
            }
            return right_to_left;
        }

        private NodeFE[] getmeshnode(out double[] lengths)
        {
            var dos = node2.index;
            // Direction is decided by comparing the first DOF index of the cached first node with
            // Node2's. right_to_left must already be filled by GetSortedNodes.
            var lefttoright = right_to_left[0].index[0] == dos[0];

            if (lefttoright)
                lengths = Frames.Select(x => x.Length).ToArray();
            else
                lengths = Frames.AsEnumerable().Reverse().Select(x => x.Length).ToArray();

            return _nodes;
        }

        private FiniteElement[] groupElements;

        /// <summary>
        /// Finite elements created by the mesh of this group.
        /// </summary>
        public override FiniteElement[] GroupElements { get { return groupElements; } }

        //Start and end point of the element
        public Vector3d StartGraphicPoint
        {
            get
            {
                // First and Last throw InvalidOperationException when Nodes is empty.
                return Nodes.First().Position;
            }
        }
        public Vector3d EndGraphicPoint
        {
            get
            {
                return Nodes.Last().Position;
            }
        }

        /// <summary>
        /// Length of finite element in SI
        /// </summary>
        public double Length { get { return (node1.Position - node2.Position).Length; } }

        /// <summary>
        /// Finite elemnt and relative distance measured within the finite element
        /// For relative distance of 0.4 the return may be as "B2" element having 1.6 of its length 
        /// </summary>
        /// <param name="startreletivedistance"></param>
        /// <param name="elementrelativedistance"></param>
        /// <returns></returns>
        public FrameFE FindElementAtRelativeDistance(double startreletivedistance, out double elementrelativedistance)
        {
            //this functionality is intended for element stress and displacments.
            //so if the relative distance is at boundary side return the first element
            if (startreletivedistance <= 1e-8)
            {
                // Values at or below 1e-8, negatives included, return the first element with the
                // input passed through unchanged.
                elementrelativedistance = startreletivedistance;
                return this.GroupElements.Cast<FrameFE>().First();
            }
            else if (Math.Abs(startreletivedistance - 1) <= 1e-8)
            {
                // Within 1e-8 of 1 the last element is returned and the input is passed through
                // unchanged, which for that element also marks its end.
                elementrelativedistance = startreletivedistance;
                return this.GroupElements.Cast<FrameFE>().Last();
            }

            foreach (FrameFE frame in GroupElements)
            {
                //indexes of the group in elements
                FindElementRelativeDistance(frame, out double startrelativedistance, out double endrelativedistance);
                // Bounds are inclusive, so a value on a shared node goes to the first matching
                // element in GroupElements order.
                if (startrelativedistance <= startreletivedistance && startreletivedistance <= endrelativedistance)
                {
                    // Rescales into the element: a span of 0.25 to 0.5 and an input of 0.4 give
                    // (0.4 - 0.25) / 0.25 = 0.6.
                    elementrelativedistance = (startreletivedistance - startrelativedistance) / (endrelativedistance - startrelativedistance);
                    return frame;
                }
            }
            // Reached when no element span contains the value, for example an input of 1.5.
            throw new Exception("No Element found");
        }

        internal void FindElementRelativeDistance(FrameFE frame, out double startrelativedistance, out double endrelativedistance)
        {

            int lastindextool = this.Nodes.Count() - 1;
            // The result is (ID - 1) / (node count - 1), since Length cancels out. It matches the
            // position only when IDs count from 1 along the group. With 5 nodes, IDs 2 and 3 give
            // 0.25 and 0.5, and a zero Length gives NaN.
            startrelativedistance = (frame.Node1.NodeId - 1) * Length / (lastindextool) / (Length);
            var endrel = (frame.Node2.NodeId - 1) * (Length) / (lastindextool);
            endrelativedistance = endrel / (Length);
            var ordered = GetSortedNodes(true);
            // When the element starts at the other end from the first sorted node, both values are
            // mirrored and swapped so start stays below end: 0.25 and 0.5 become 0.5 and 0.75.
            if (ordered[0].index[0] != frame.Node1.index[0])
            {
                startrelativedistance = 1 - startrelativedistance;
                endrelativedistance = 1 - endrelativedistance;
                var temp = startrelativedistance;
                startrelativedistance = endrelativedistance;
                endrelativedistance = temp;
            }
            return;
        }

        /// <summary>
        /// Find the relative distance from first node.
        /// </summary>
        /// <param name="nodefe"></param>
        /// <returns></returns>
        public double FindRelativeDistance(NodeFE nodefe)
        {
            int DistanceToPosition = 0;
            if (right_to_left[0].index[0] == nodefe.index[0])
            {
                var vector = (nodefe.Position - right_to_left[0].Position);
                DistanceToPosition = (int)(vector.Length / (Length));
            }
            else
            {
                var vector = (right_to_left[0].Position - nodefe.Position);
                DistanceToPosition = (int)(vector.Length / (Length));
            }
            double result = (double)DistanceToPosition / SplitCount;

            return result;
        }

        /// <summary>
        /// Find the relative distance from first node.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public double FindRelativeDistance(Vector3d position)
        {
            return FindRelativeDistance(new NodeFE(position, this.PhysicalElement));
        }

        /// <summary>
        /// Returns the load tek for requested load case. Contributions from self wight ,aligned surface loads, aligned linear loads
        /// are added to load tek if requested via <see cref="LoadCase.UseInCalculations"/>. Finally static equilibrium of load tek is provided.
        /// </summary>
        /// <param name="loadcase">Analysed load case</param>
        /// <returns> <see cref="FrameResult"/>[]</returns>
        public FrameResult GetResult(LoadCase loadcase)
        {
            var result = GetResult(loadcase, true);
            return result;
        }
        /// <summary>
        /// Returns the result of requested load case in elemnt's local coordinates system 
        /// without moment contributions from member chord buckling
        /// </summary>
        /// <param name="loadcase"> Requesting load case</param>
        /// <param name="calculateforces"></param>
        /// <returns>Result of member ,null template</returns>
        public FrameResult GetResult(LoadCase loadcase, bool calculateforces)
        {
            // Loads are read from the first element only, and every valid one is added back to
            // that same element.
            var loads = GroupElements.First().GetLoads(loadcase);
            var loadaxis = this.FrameAxis;
            foreach (Load load in loads)
            {
                if (LoadValidator.IsValid(loadaxis, load, loadcase.CaseType))
                    GroupElements.First().AddLoads(loadaxis, loadcase, load);
            }
            if (calculateforces)
            {
                // Forces are calculated on the first element only, using the group's end node IDs.
                GroupElements.First().CalculateForces(loadcase, out double[] temperature, Node1.NodeId, Node2.NodeId);
            }

            var result = new FrameResultStatic(GroupElements.First(), loadcase);
            for (int i = 0; i < GroupElements.Length; i++)
            {
                // Only elements that already hold a FrameResultStatic for this load case
                // are merged, so GetOuterResult is reached only for a matching type.
                if (GroupElements[i].OuterResults.Any(x => x.Item1 == loadcase && x.Item2 is FrameResultStatic))
                {
                    var firstresult = GroupElements[i].GetOuterResult<FrameResultStatic>(loadcase);
                    firstresult.CopyNodeResults(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the result of requested load case in elemnt's local coordinates system 
        /// with moment contributions from member chord buckling
        /// </summary>
        /// <param name="loadcase"> Requesting load case</param>
        /// <param name="bendscale"></param>
        /// <returns>Result of member ,null template</returns>
        public FrameResult GetResult(LoadCase loadcase, float bendscale)
        {
            var _pointnodes = GroupElements[0].Nodes.Select(x => new NodeFE(x.Position + this.StartGraphicPoint, x.OwnerElement)
            {
                index = x.index
            }).ToArray();

            foreach (var item in _pointnodes)
            {
                item.SetDisplacement(loadcase, item.GetDisplacement(loadcase));
                item.AddResult(loadcase, item.GetReactionForces(loadcase));
            }
            return GetResult(loadcase);
        }


        /// <summary>
        /// Add a load to a group
        /// </summary>
        /// <param name="loads"></param>
        public override void AddLoad(params Load[] loads)
        {
            // Each load is offered to the whole list of current elements. GroupElements must
            // exist, or Cast throws ArgumentNullException, so CreateMesh has to run first.
            loads.ToList()
          .ForEach(SurfaceLoad =>
          {
              this.GroupElements.Cast<IAssignable>()
              .ToList().AssignToItem(SurfaceLoad);
          }
          );
        }

        public override void AddSprings(params Spring[] springs)
        {
            springs.ToList()
          .ForEach(spring =>
          {
              this.GroupElements.Cast<IAssignable>()
              .ToList().AssignToItem(spring);
          }
          );

        }

        public override void RemoveSprings(params Spring[] springs)
        {
            springs.ToList()
                .ForEach(spring =>
                {
                    // Only the first element holding the spring forgets it. A spring held by no
                    // element is ignored.
                    var element = this.GroupElements.Cast<IAssignable>().FirstOrDefault(x => x.Contains(spring));
                    if (element is null)
                        return;

                    element.Forget(spring);
                });
        }



        public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
        {
            return null;
        }

        private void findcriticalbuckcases(FrameFE frame, LoadCase[] buckcase, out LoadCase case2, out LoadCase case3)
        {
            //we must use the buckling cases
            case2 = null;
            case3 = null;

            // With one or two cases, each is picked by its direction. A later case on the same
            // direction replaces an earlier one, and X cases are ignored.
            if (buckcase.Length <= 2) //in some applications people use one buckling case
            {
                foreach (var bloadcase in buckcase)
                {
                    switch (bloadcase.Direction)
                    {
                        case CaseDirection.X:
                            break;
                        case CaseDirection.Y:
                            case2 = bloadcase;
                            break;
                        case CaseDirection.Z:
                            case3 = bloadcase;
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                double maxtop2 = 0, maxtop3 = 0;
                // With more cases, eight stations per case are scanned. The case with the largest
                // absolute moment about the matching axis wins.
                for (int i = 0; i < 8; i++)
                {
                    foreach (var bloadcase in buckcase)
                    {
                        switch (bloadcase.Direction)
                        {
                            case CaseDirection.X:
                                break;
                            case CaseDirection.Y:
                                var disp = frame.GetDisplacements((BucklingCaseResult)bloadcase, i);
                                // The strict comparison keeps the first case on a tie, and a case
                                // whose moments are all zero is never chosen.
                                if (Math.Abs(disp[4]) > maxtop2)
                                {
                                    maxtop2 = Math.Abs(disp[4]);
                                    case2 = bloadcase;
                                }
                                break;
                            case CaseDirection.Z:
                                disp = frame.GetDisplacements((BucklingCaseResult)bloadcase, i);

                                if (Math.Abs(disp[5]) > maxtop3)
                                {
                                    maxtop3 = Math.Abs(disp[5]);
                                    case3 = bloadcase;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // Both axes need a case, otherwise this throws.
            if (case2 == null || case3 == null)
            {
                throw new Exception("Unsvailable Buckling Cases");
            }
        }

        private FrameFE[] GetConnectedElements(NodeFE node)
        {
            // Only the first element of the group is inspected. Neighbours are any frames in
            // FeMesh.Instance, other than that element, with either end equal to node.
            var frame = (FrameFE)this.GroupElements.First();
            var nodeframes = new List<FrameFE>();
            if (frame.Node1 == node)
            {
                //element start
                foreach (FrameFE item in FeMesh.Instance.FrameElements)
                {
                    if (item == frame)
                        continue;
                    if (item.Node1 == node || item.Node2 == node)
                        nodeframes.Add(item);
                }
            }
            else
            {
                //element end
                foreach (FrameFE item in FeMesh.Instance.FrameElements)
                {
                    if (item == frame)
                        continue;
                    if (item.Node2 == node || item.Node1 == node)
                        nodeframes.Add(item);
                }
            }
            return nodeframes.ToArray();
        }

        private double[] findlocalforces(FrameFE frame, LoadCase loadcase, Numerics.LinearAlgebra.Matrix globaltomainframelocal, NodeFE node)
        {
            var localresult = frame.GetForceInLocalForNode(loadcase, node);
            // Transposing the combined end and global-to-local transformation takes the local
            // result to global axes. globaltomainframelocal then maps it into the main frame.
            var localtomainframe = frame.Modifiers.TransformationAtEnds * frame.GlobalToLocal;
            var globalres = localtomainframe.Transpose().ToZentezoMatrix() * localresult.ToColoumnVector();
            var resultmainframe = globaltomainframelocal * globalres.ToArray();
            return resultmainframe;
        }

        public void CalculateFixedPositionForEndNode(LoadCase loadcase, bool axis2)

        {
        }


        public void CalculateFixedPositionForEndNode_Direct(LoadCase loadcase, bool axis2)

        {
        }

        public void DisableBucklingTutululuk_dikelemanyoksa(double minagle)
        {
            // Converts the angle in degrees to a cosine threshold: minagle 10 gives about 0.985.
            var yrotatismarginasia = Math.Cos(minagle * Math.PI / 180);
            foreach (FrameFE item in FeMesh.Instance.FrameElements)
            {
                var modifier = item.Modifiers;

                // Elements whose axis lies farther than minagle from building Z get
                // ReleasesBucklingY false, and near-vertical ones get true. ReleasesBucklingZ is
                // cleared for all. This walks every frame in FeMesh.Instance, not only this group.
                if (Math.Abs(item.FrameAxis.XAxis.Normalize().Dot(StructuralSettings.BulidingAxis.Z)) < yrotatismarginasia)
                {
                    modifier.ReleasesBucklingY = false;
                }
                else
                {
                    modifier.ReleasesBucklingY = true;
                }
                modifier.ReleasesBucklingZ = false;
                // The end transformation is rebuilt because the modifiers just changed.
                item.UpdateTransformationMatrixAtEnd(false);

            }
            this.IsUsedBuckling = false;
        }

        public void CalculateFixedPositionForMidNode(LoadCase loadcase, bool axis2, float bendscale)
        {
            return;
        }




        public void CalculateFixedPositionForMidNode_Direct(LoadCase loadcase, bool axis2, float bendscale)
        {
            return;
        }
    }
}
