/*
 * Holds a planar surface element made of one boundary Wire and a list of hole Wires. GetAllEdges
 * flattens them, boundary first, and this order is what EdgeConstraint.EdgeIndex, the top and
 * bottom edge searches, node replacement and connectivity cleanup all work on. Bound has to be set
 * before most members are used, and the constructors and the Bound setter make sure the hole list
 * is never null. Load flags and values raise property change notices, and most wind settings are
 * also pushed down to the sub elements. GetBrepface turns the wires into a planar face with void
 * loops for drawing.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures.StructureElements;
using CoreApi;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using Edge = ZENTEZO.Structures.StructureElements.SurfaceElements.Edges.Edge;
using StructureType = ZENTEZO.Structures.StructureModelType;
namespace ZENTEZO.Structures.StructureElements.SurfaceElements;

public abstract partial class SurfaceElement : StructureElement
{
    /// <summary>
    /// Both mesh division counts start at 5.
    /// </summary>
    public int FeaQxn=5,FeaQyn=5;
    /// <summary>
    /// Assigning a boundary also creates an empty hole list when none exists, so later loops over
    /// holes do not hit null. Null is accepted here and is used while regenerating.
    /// </summary>
    public Wire Bound
    {
        get
        {
            return bound;
        }
        set
        {
            bound = value;
            if (holes == null)
                holes = new List<Wire>();
        }
    }

    /// <summary>
    /// The getter hands out an array copy, so editing it does not change the element. Setting null
    /// stores an empty list, and any other value is copied into a new list.
    /// </summary>
    public Wire[] Holes
    {
        get
        {
            if (holes == null)
            {
                holes = new List<Wire>();
            }
            return holes.ToArray();
        }
        set
        {
            holes = value == null ? new List<Wire>() : [..value];
        }
    }

    public override void UpdateForUpdater()
    {
		CreateEdgeStart();
    }

    /// <summary>
    /// Three passes. The first picks the edge whose start-to-end vector has the smallest absolute
    /// dot product with the plane's v1 axis: an edge running (0,4,0) scores 0 against v1=(1,0,0),
    /// while one running (4,0,0) scores 4, so the first one wins. The next two passes start from
    /// that edge and look for the two lowest other edges. A wire with no edges throws at
    /// edges[mincount].
    /// </summary>
    public Edge FindBottomEdge()
    {
        Bound.CalculatePlane(out _, out var xvect, out _);
        var edges = GetAllEdges();
        int mincount = 0;
        double minvl=Double.MaxValue;
        for (int i = 0; i < edges.Length; i++)
        {
            var edge = edges[i];
            var dvvc = edge.StartNode.PositionV3d-edge.EndNode.PositionV3d;
            double angl = xvect*dvvc;
            angl = System.Math.Abs(angl);
            if (angl < minvl)
            {
                minvl = angl;
                mincount = i;
            }
        }
        // y1v comes from the same out slot as xvect, so the heights below are projections on v1.
        Bound.CalculatePlane(out _, out var y1v, out _);
        var edgemin1 = edges[mincount];
        var edgemin2 = edges[mincount];
        // An edge replaces the current candidate when its start or its end projects lower than the
        // candidate's start.
        for (int i = 0; i < edges.Length; i++)
        {
            var cevedge = edges[i];
            if (i == mincount)
                continue;
            if (edgemin1.StartNode.PositionV3d*y1v > cevedge.StartNode.PositionV3d* y1v)
                edgemin1 = cevedge;
            if (edgemin1.StartNode.PositionV3d*y1v>cevedge.EndNode.PositionV3d* y1v)
                edgemin1 = cevedge;
        }
        // This pass repeats the search but skips the first-pass edge and the first candidate,
        // which gives a second low edge.
        for (int i = 0; i < edges.Length; i++)
        {
            var cevedge = edges[i];
            if (i == mincount||cevedge==edgemin1)
                continue;
            if(edgemin2.StartNode.PositionV3d*y1v>cevedge.StartNode.PositionV3d* y1v)
                edgemin2 = cevedge;
            if(edgemin2.StartNode.PositionV3d*y1v>cevedge.EndNode.PositionV3d* y1v)
                edgemin2 = cevedge;
        }

        // Returns whichever of the two candidates has the lower start projection.
        if (edgemin1.StartNode.PositionV3d*y1v >
          (edgemin2.StartNode.PositionV3d*y1v))
        {
            return edgemin2;
        }
        return edgemin1;
    }

    /// <summary>
    /// Runs the same three passes as FindBottomEdge. Only the last comparison is different: here
    /// the candidate whose start projects higher is returned.
    /// </summary>
    public Edge FindTopEdge()
    {
        Bound.CalculatePlane(out _, out var xvect, out _);
        var edges = GetAllEdges();
        int mincount = 0;
        double minvl=Double.MaxValue;
        for (int i = 0; i < edges.Length; i++)
        {
            var edge = edges[i];
            var dvvc = edge.StartNode.PositionV3d-edge.EndNode.PositionV3d;
            double angl = xvect*dvvc;
            angl = System.Math.Abs(angl);
            if (angl < minvl)
            {
                minvl = angl;
                mincount = i;
            }
        }
        Bound.CalculatePlane(out _, out var y1v, out _);
        var edgemin1 = edges[mincount];
        var edgemin2 = edges[mincount];
        for (int i = 0; i < edges.Length; i++)
        {
            var cevedge = edges[i];
            if (i == mincount)
                continue;
            if (edgemin1.StartNode.PositionV3d*y1v > cevedge.StartNode.PositionV3d* y1v)
                edgemin1 = cevedge;
            if (edgemin1.StartNode.PositionV3d*y1v>cevedge.EndNode.PositionV3d* y1v)
                edgemin1 = cevedge;
        }

        for (int i = 0; i < edges.Length; i++)
        {
            var cevedge = edges[i];
            if (i == mincount||cevedge==edgemin1)
                continue;
            if(edgemin2.StartNode.PositionV3d*y1v>cevedge.StartNode.PositionV3d* y1v)
                edgemin2 = cevedge;
            if(edgemin2.StartNode.PositionV3d*y1v>cevedge.EndNode.PositionV3d* y1v)
                edgemin2 = cevedge;
        }

        if (edgemin1.StartNode.PositionV3d*y1v<
            (edgemin2.StartNode.PositionV3d*y1v))
        {
            return edgemin2;
        }
        return edgemin1;
    }

    /// <summary>
    /// After the base call, each EdgeConstraint is resolved through EdgeIndex into the GetAllEdges
    /// array, so boundary edges come first and then the hole edges in order. An index outside that
    /// array throws.
    /// </summary>
    public override void SetNodeConstraints(NodeConstraintsMode constraints)
    {
        base.SetNodeConstraints(constraints);
        for (int i = 0; i < Constraints.Count; i++)
        {
            var constr = Constraints[i];
            switch (constr.BoundStatu)
            {
                case EdgeBoundStatu.Fixed:
                {   
                    var edges = GetAllEdges();
                    var ccnedge = edges[constr.EdgeIndex];
                    bool issideax = false;
                    bool sidetop= false;
                    // The side test only runs in these two modes. Because ccnedge was taken from
                    // this same array, the search always finds it, so issideax is true exactly in
                    // these modes.
                    if (constraints == NodeConstraintsMode.CreateRelaxIkSolut
                        || constraints==NodeConstraintsMode.CreateNoPositionssOnlySupport)
                    {
                        FindTopAndBottomEdge(out var edgetop ,out var edgebottom);
                        for (int j = 0; j < edges.Length; j++)
                        {
                            
                            if (ccnedge == edges[j])
                            {
                                issideax = true;
                                break;
                            }
                        }

                        // Bottom is tested first, so an edge found as both top and bottom counts
                        // as bottom and gets no displacement.
                        if (ccnedge == edgebottom)
                        {
                            sidetop = false;
                        }
                        
                        else if (ccnedge == edgetop)
                        {
                            sidetop = true;
                        }
                    }
                    if (issideax)
                    {
                        // A side edge fixes the first and fifth of the six statuses, and the
                        // trailing false is passed through to ApplyConstrain.
                        ccnedge.ApplyConstrain(DegreeOfFreedomStatus.Fixed,DegreeOfFreedomStatus.Free,DegreeOfFreedomStatus.Free,
                            DegreeOfFreedomStatus.Free, DegreeOfFreedomStatus.Fixed, DegreeOfFreedomStatus.Free,false);
                        if (sidetop)
                        {
                            // Both end nodes get a prescribed value in the second component equal
                            // to the Z difference of the edge: nodes at Z=0 and Z=3 get 3.
                            ccnedge.StartNode.AddDisplacmentConstraint(0, System.Math.Abs( ccnedge.StartNode.Location.Z - ccnedge.EndNode.Location.Z),
                                0);
                            ccnedge.EndNode.AddDisplacmentConstraint(0, System.Math.Abs( ccnedge.StartNode.Location.Z - ccnedge.EndNode.Location.Z),
                                0);
                        }
                    }
                    else
                    {
                        // Other edges fix the second and sixth statuses instead.
                        ccnedge.ApplyConstrain(DegreeOfFreedomStatus.Free, DegreeOfFreedomStatus.Fixed,
                            DegreeOfFreedomStatus.Free,
                            DegreeOfFreedomStatus.Free, DegreeOfFreedomStatus.Free,
                            DegreeOfFreedomStatus.Fixed, false);
                        if (sidetop)
                        {
                            // Here the prescribed value goes into the first component and is the X
                            // difference between the two nodes.
                            ccnedge.StartNode.AddDisplacmentConstraint(System.Math.Abs(ccnedge.StartNode.Location.X - ccnedge.EndNode.Location.X),
                                0, 0);
                            ccnedge.EndNode.AddDisplacmentConstraint(System.Math.Abs(ccnedge.StartNode.Location.X - ccnedge.EndNode.Location.X),
                                0, 0);
                        }
                    }

                    break;
                }
                // Hinged edges use the same side test but fix a single status and prescribe no
                // displacement.
                case EdgeBoundStatu.Hinged:
                {   
                    var edges = GetAllEdges();
                    var ccnedge = edges[constr.EdgeIndex];
                    bool issideax = false;
                    if (constraints == NodeConstraintsMode.CreateRelaxIkSolut||
                        constraints==NodeConstraintsMode.CreateNoPositionssOnlySupport)
                    {
                        for (int j = 0; j < edges.Length; j++)
                            if (ccnedge == edges[j])
                            {
                                issideax = true;
                                break;
                            }
                    }
                    
                    if (issideax)
                    {
                        ccnedge.ApplyConstrain(DegreeOfFreedomStatus.Fixed,DegreeOfFreedomStatus.Free,DegreeOfFreedomStatus.Free,
                            DegreeOfFreedomStatus.Free, DegreeOfFreedomStatus.Free, DegreeOfFreedomStatus.Free);
                    }
                    else
                    {
                        ccnedge.ApplyConstrain(DegreeOfFreedomStatus.Free, DegreeOfFreedomStatus.Fixed,
                            DegreeOfFreedomStatus.Free,
                            DegreeOfFreedomStatus.Free, DegreeOfFreedomStatus.Free,
                            DegreeOfFreedomStatus.Free);
                    }
                    
                    break;
                }
                case EdgeBoundStatu.Free:
                    break;
                // Any bound status not listed above throws.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        
    }

    /// <summary>
    /// Runs the same three passes as FindBottomEdge but does no final comparison. The first-pass
    /// candidate is always reported as edgetop and the second-pass candidate as edgebottom.
    /// </summary>
    public void FindTopAndBottomEdge(out Edge edgetop, out Edge edgebottom)
    {
        Bound.CalculatePlane(out _, out var xvect, out _);
        var edges = GetAllEdges();
        int mincount = 0;
        double minvl = Double.MaxValue;
        for (int i = 0; i < edges.Length; i++)
        {
            var edge = edges[i];
            var dvvc = edge.StartNode.PositionV3d - edge.EndNode.PositionV3d;
            double angl = xvect*dvvc;
            angl = System.Math.Abs(angl);
            if (angl < minvl)
            {
                minvl = angl;
                mincount = i;
            }
        }
        Bound.CalculatePlane(out _, out var y1v, out _);
        var edgemin1 = edges[mincount];
        var edgemin2 = edges[mincount];
        for (int i = 0; i < edges.Length; i++)
        {
            var cevedge = edges[i];
            if (i == mincount)
                continue;
            if (edgemin1.StartNode.PositionV3d*y1v > cevedge.StartNode.PositionV3d* y1v)
                edgemin1 = cevedge;
            if (edgemin1.StartNode.PositionV3d*y1v>cevedge.EndNode.PositionV3d* y1v)
                edgemin1 = cevedge;
        }

        for (int i = 0; i < edges.Length; i++)
        {
            var cevedge = edges[i];
            if (i == mincount||cevedge==edgemin1)
                continue;
            if(edgemin2.StartNode.PositionV3d*y1v>cevedge.StartNode.PositionV3d* y1v)
                edgemin2 = cevedge;
            if(edgemin2.StartNode.PositionV3d*y1v>cevedge.EndNode.PositionV3d* y1v)
                edgemin2 = cevedge;
        }

        edgetop = edgemin1;
        edgebottom = edgemin2;
    }

    /// <summary>
    /// Reworks the edge nodes so that the edges left over join the bottom edge. newedges is local,
    /// so only the node replacements and the IsInterSectionIgnore flags remain after the call.
    /// </summary>
    public void EliminateEdgeOnConstraint()
    {
        Edge edgetop, edgebottom;
        FindTopAndBottomEdge(out edgetop, out edgebottom);
        var edges = GetAllEdges();
        List<Edge> newedges = new List<Edge>();
        foreach (var edge in edges)
        {
            var index = 0;
            bool isadd = false;
            // An edge is kept as soon as one of its CurvesOnNodes entries is neither the top nor
            // the bottom edge. Edges with no such entry, an empty array included, are flagged to
            // be left out of intersection.
            while (index<edge.CurvesOnNodes.Length&&!isadd)
            {
                var val = edge.CurvesOnNodes[index];
                if (val != edgebottom && val != edgetop)
                {
                    newedges.Add(edge);
                    isadd = true;
                }
                index++;
            }

            if (!isadd)
                edge.IsInterSectionIgnore = true;
        }

        // The loop repeats until a whole sweep changes nothing. Only node references change inside
        // it, never the list, so iterating with foreach stays valid.
        bool changedonack;
        do
        {
            changedonack = false;
            foreach (var edge in newedges)
            {
                var endnode = edge.EndNode;
                var startnode = edge.StartNode;
                // An edge that starts on the bottom edge but ends off it gets its end node moved
                // on to the far node of a neighbouring edge that shares that end.
                if (edgebottom.ContainsNode(startnode))
                {
                    if (!edgebottom.ContainsNode(endnode))
                    {
                        foreach (var edge2 in newedges)
                        {
                            if (edge2 == edge)
                                continue;
                            if (edge2.EndNode == endnode)
                            {
                                endnode = edge2.StartNode;
                                edge.ReplaceNode(edge.EndNode, endnode);
                                changedonack = true;
                            }
                            else if (edge2.StartNode == endnode)
                            {
                                endnode = edge2.EndNode;
                                edge.ReplaceNode(edge.EndNode, endnode);
                                changedonack = true;
                            }
                        }
                    }
                }
                else
                {
                    // Edges that end on the bottom edge are left alone, while edges touching it at
                    // neither end get their start node moved through a neighbour in the same way.
                    if (edgebottom.ContainsNode(endnode))
						continue;
                    foreach (var edge2 in newedges)
                    {
                        if (edge2 == edge)
                            continue;
                        if (edge2.EndNode == startnode)
                        {
                            startnode = edge2.StartNode;
                            edge.ReplaceNode(edge.StartNode, startnode);
                            changedonack = true;
                        }
                        else if (edge2.StartNode == startnode)
                        {
                            startnode = edge2.EndNode;
                            edge.ReplaceNode(edge.StartNode, startnode);
                            changedonack = true;
                        }
                    }
                }
            }
        } while (changedonack);
        // Each edge touching the bottom edge merges with the first later edge that also touches
        // it. The break comes straight after Remove, so the inner index never runs over the
        // shortened list.
        for (int i = 0; i < newedges.Count; i++)
        {
            var edge1 = newedges[i];
            var istpface = edgebottom.ContainsNode(edge1.EndNode);
            var isedgeface= edgebottom.ContainsNode(edge1.StartNode);
            for (int j = i + 1; j < newedges.Count; j++)
            {
                var edge2 = newedges[j];
                if (istpface)
                {
                    if (edgebottom.ContainsNode(edge2.EndNode))
                    {
                        edge1.ReplaceNode(edge2.EndNode,edge2.StartNode);
                        newedges.Remove(edge2);
                        break;
                    }
                    if (edgebottom.ContainsNode(edge2.StartNode))
                    {
                        edge1.ReplaceNode(edge2.StartNode,edge2.EndNode);
                        newedges.Remove(edge2);
                        break;
                    }
                }

                if (isedgeface)
                {
                    if (edgebottom.ContainsNode(edge2.StartNode))
                    {
                        edge1.ReplaceNode(edge2.StartNode,edge2.EndNode);
                                newedges.Remove(edge2);
                        break;
                    }
                    if (edgebottom.ContainsNode(edge2.EndNode))
                    {
                        edge1.ReplaceNode(edge2.EndNode,edge2.StartNode);
                                newedges.Remove(edge2);
                        break;
                    }
                }
            }
        }
        // Goes through the remaining edges and calls ReplaceNode on those whose start projects
        // higher than their end along v1.
        Bound.CalculatePlane(out _, out var y1v, out _);
        for (int i = 0; i < newedges.Count; i++)
        {
            var edge1 = newedges[i];
            if (edge1.StartNode.PositionV3d*y1v>edge1.EndNode.PositionV3d* y1v)
            {
                edge1.ReplaceNode(edge1.StartNode,edge1.EndNode);
                edge1.ReplaceNode(edge1.EndNode,edge1.StartNode);
            }
        }
    }

    /// <summary>
    /// The order here, boundary edges first and then each hole's edges in list order, is the
    /// numbering used by constraint edge indices. A null Bound throws.
    /// </summary>
    public Edge[] GetAllEdges()
    {
        List<Edge> edges = new List<Edge>();
        foreach (var vl in Bound.Edges)
        {
            edges.Add(vl);
        }

        for (var i = 0; i < holes.Count; i++)
        {
            foreach (var vl in holes[i].Edges)
            {
                edges.Add(vl);
            }
        }

        return edges.ToArray();
    }

    /// <summary>
    /// Returns null whenever the base copy is not a SurfaceElement.
    /// </summary>
    public override StructureElement CreateCopyProperties()
    {
        var copyel = (base.CreateCopyProperties());
        if (copyel is not SurfaceElement stel)
        {
            return null;
        }
        return copyel;
    }

    public override void Move(CopyData data)
    {
        base.Move(data);
    }

    /// <summary>
    /// Hidden from property grids and computed again on every read.
    /// </summary>
    [Browsable(false)]
    public override MoveInfo MoveInfo => GetMoveInfo();

    /// <summary>
    /// When the first boundary node has no PreviousEdge, the NextNode chain is walked from it and
    /// every node is tagged -1. The chain must lead back to that node or the loop never ends. The
    /// result lists two nodes per edge, so shared corners show up twice.
    /// </summary>
    protected NodeSt[] GetBoundNodes()
    {
        if (bound.Edges[0].StartNode.PreviousEdge == null)
        {
            NodeSt node = bound.Edges[0].StartNode;
            do
            {
                node.Tag = -1;
                node = node.NextNode;
            } while (node != bound.Edges[0].StartNode);
        }
        return Bound.GetWireNodes();
    }
    
    private SurfaceEdgeConnectivityModel[] lastedgemodels;

    public SurfaceEdgeConnectivityModel[] LastEdgeModels
    {
        get => lastedgemodels;
        set => lastedgemodels = value;
    }

    /// <summary>
    /// The params array is copied into a new list, so later changes to the caller's array do not
    /// reach the element.
    /// </summary>
    public SurfaceElement(params Wire[] holes)
    {
        if (holes.Length == 0)
        {
            this.holes = new List<Wire>();
        }
        else
        {
            this.holes = [..holes];
        }

        constraints = [];
        meshcutinfos = [];
    }

    /// <summary>
    /// Runs the holes constructor first and then sets Bound, so the hole list already exists when
    /// the setter checks it.
    /// </summary>
    public SurfaceElement(Wire bound, params Wire[] holes) : this(holes)
    {
        Bound=bound;
        constraints = [];
        meshcutinfos = [];
    }

    /// <summary>
    /// Returns the live list, not a copy.
    /// </summary>
    public List<EdgeConstraint> Constraints => constraints;

    public virtual bool IsEliminateRigitMesh
    {
        get
        {
            return true;
        }
    }

    public virtual bool IsFeaCutable(StructureElement testelement)
    {
        return true;
    }

    public virtual SurfaceRebarInfo CalculateRebarInfo()
    {
        return null;
    }

    public virtual Structure CreateLoadDistrubutemodel()
    {
        return null;
    }

    /// <summary>
    /// Lazy cache filled by MidNodes and emptied by Aling(PlaneD).
    /// </summary>
    internal List<NodeSt> midnodes;

    /// <summary>
    /// With addhole set, each hole becomes a SolidPolygon void loop. The face is planar, and its
    /// corner points include every edge's mesh points taken from GetEdgeCornerPoints.
    /// </summary>
    internal virtual SolidFaceBrep GetBrepface(bool addhole = true)
    {
        var CircleType = GeometryTypes.Line;
        var SolidValue = new LinearTypes()
        {
            CreationType = SolidCreateType.Creation,
            CreationValue1 = new LinearCreationValue() { GeometryType = GeometryMethods.Planer }
        };
        Bound.CalculatePlane(out _, out _, out _);
        List<ISolidLVoidLoop> voidloops = new List<ISolidLVoidLoop>();
        if (addhole)
        {
            for (int i = 0; i < Holes.Length; i++)
            {
                var hole = Holes[i];
                voidloops.Add(new SolidPolygon(hole.CreateBoundCurves()));
            }
        }
        var SurfaceCurves = Bound.CreateBoundCurves();
        var curveType = SolidValue.CreationType.SketchEdges;
        return new SolidFaceBrepSurface(SurfaceCurves, CircleType, SurfaceTypes.PlanerSurface, curveType,
            new SolidFaceBrepSurfaceOption()
            {
                FaceLoops = voidloops.ToArray(),
                CornerPoints = Bound.GetEdgeCornerPoints(),
                ModifySurface = ModifySurface
            });
    }

    /// <summary>
    /// Released and set to null when the element is disconnected.
    /// </summary>
    internal NodeSt[] MeshNewNodes;

    /// <summary>
    /// Only the hole wires are thinned here; the boundary wire is left as it is.
    /// </summary>
    public void ClearNearstPoints()
    {
        for (int j = 0; j < holes.Count; j++)
        {
            holes[j].ClearNearestPoints();
        }
    }

    /// <summary>
    /// Rebuilds the boundary from its own distinct start points. The old edge nodes are deleted
    /// before the wire is dropped, and the new Wire closes the loop back to the first point. When
    /// no boundary is set, boundpoints is null and building the new Wire throws. Only the boundary
    /// gets new edge nodes; the holes are stored as given.
    /// </summary>
    public void Regenerate(params Wire[] holes)
    {
        var boundpoints = Bound?.GetPoints().Distinct().ToArray();
        Bound?.DeleteEdgeStartAndNode();
        Holes = null;
        Bound = null;
        Bound = new Wire(boundpoints);
        Holes = holes;
        Bound.CreateEdgeStartAndNode(true,this);
        Bound.MeshEdges(this);
        InvalidateGraphics();
    }

    /// <summary>
    /// Same sequence as the other overload, but it takes the given boundary wire as it is instead
    /// of rebuilding one from points.
    /// </summary>
    public void Regenerate(Wire bound, params Wire[] holes)
    {
        Bound?.DeleteEdgeStartAndNode();
        Bound = null;
        Holes = null;
        Bound = bound;
        Holes = holes;
        Bound.CreateEdgeStartAndNode(true,this);
        Bound.MeshEdges(this);
        InvalidateGraphics();
    }

    /// <summary>
    /// Only the boundary edges are moved. The mid node cache is emptied so that MidNodes recomputes
    /// against the new positions.
    /// </summary>
    public virtual void Aling(PlaneD plane)
    {
        Bound.Aling(plane);
        midnodes?.Clear();
    }

    /// <summary>
    /// Gives the boundary start points and one array per hole in hole order. CreateMeshLoadShape
    /// uses this.
    /// </summary>
    public void calculatepoints(out Vector3d[] boundpoints,out Vector3d[][] holepoints)
    {
        boundpoints = Bound.GetPoints();
        holepoints = new Vector3d[holes.Count][];
        for (int i = 0; i < holepoints.Length; i++)
        {
            holepoints[i] = holes[i].GetPoints();
        }
    }

    /// <summary>
    /// Each edge end is reduced to its dot products with v1 and v2, and origin is not subtracted:
    /// with v1=(1,0,0) and v2=(0,1,0), the point (2,3,5) becomes (2,3). Clockwise edges are written
    /// with start and end swapped.
    /// </summary>
    public void calculateedges2d(out Vector2d[] startpoints, out Vector2d[] endpoints,out Vector3d origin,out Vector3d v1,out Vector3d v2)
    {
        var boundpoints = Bound.CalculatePlane(out origin,out v1,out v2);
        var fedges = GetAllEdges();
        startpoints = new Vector2d[fedges.Length];
        endpoints = new Vector2d[fedges.Length];
        for (int i = 0; i < fedges.Length; i++)
        {
            var cedege = fedges[i];
            Vector3d v12;
            if (cedege.IsClocvkWise)
            {
                v12 =cedege.EndNode.Location;
                startpoints[i]=new Vector2d((v12*v1), v12*v2) ;
                v12 = cedege.StartNode.Location;
                endpoints[i]=new Vector2d((v12*v1), v12*v2) ;
            }
            else
            {
                v12 = cedege.StartNode.Location;
                startpoints[i]=new Vector2d((v12*v1), v12*v2) ;
                v12 = cedege.EndNode.Location;
                endpoints[i]=new Vector2d((v12*v1), v12*v2) ;
            }
        }
    }

    /// <summary>
    /// Gathers P0() and P2 of every frame and builds a plane through their midpoint, using the
    /// force direction of the first frame only. An empty frame list throws NotSupportedException.
    /// </summary>
    public void Aling(Vector3d forcedir, params Frame[] frames)
    {
        if (frames.Length < 1)
            throw new NotSupportedException();
        List<Vector3d> points = new List<Vector3d>();
        foreach (var frame in frames)
        {
            points.Add(frame.P0());
            points.Add(frame.P2);
        }

        var p1 = points.MidVector();
        var forc1 = frames[0].GetForceDirection(forcedir);
        var planel = new PlaneD(p1, forc1);
        Bound.Aling(planel);
    }

    /// <summary>
    /// Builds a temporary frame from the midpoint along forcedir and hands the work to the frame
    /// overload.
    /// </summary>
    public void Aling(Vector3d forcedir, params Vector3d[] locations)
    {
        if (locations.Length < 1)
            throw new NotSupportedException();
        var p1 = locations.MidVector();
        Aling(forcedir, new Frame(p1, p1 + forcedir));
    }

    /// <summary>
    /// Every wire is checked before any is added, so a rejected call leaves the list unchanged. A
    /// wire given twice in the same call is not caught, because only the existing list is searched.
    /// </summary>
    public void AddHole(params Wire[] holes)
    {
        foreach (var hole in holes)
        {
            if (this.holes.Contains(hole))
            {
                throw new Exception("Already in List");
            }
        }

        this.holes.AddRange(holes);
    }

    /// <summary>
    /// Every wire is checked first, so nothing is removed if one is missing. A removed hole also
    /// loses its edge nodes.
    /// </summary>
    public void RemoveHole(params Wire[] holes)
    {
        foreach (var hole in holes)
        {
            if (!this.holes.Contains(hole))
                throw new Exception("Hole not exist");
        }

        foreach (var hole in holes)
        {
            this.holes.Remove(hole);
            hole.DeleteEdgeStartAndNode();
        }
    }

    /// <summary>
    /// Removes the boundary edges from the current scene and then recreates their nodes. Hole edges
    /// are not touched.
    /// </summary>
    public void RegenerateSketchEdgeEntity()
    {
        DeleteSketchEdgeEntity();
        Bound.CreateEdgeStartAndNode(true,this);
    }

    public void DeleteSketchEdgeEntity()
    {
        foreach (var v in Bound.Edges)
        {
            SceneManager.CurrentScene.RemoveEntity(v);
        }
    }

    internal List<Wire> holes;
    private Wire bound;
    public SolidL.Surfaces.SurfaceBase ModifySurface;

    /// <summary>
    /// CopyTag holds the copy, so repeated calls during one copy operation return the same element.
    /// Cloned edges are rewired to the element's nodes by matching Tag, and First throws when no
    /// node carries that tag. When there is no boundary, the copy is returned before CopyTag is
    /// set.
    /// </summary>
    public override ICopyObject CreateCopy(CopyData data)
    {
        if (CopyTag is not SurfaceElement se)
        {
            se = (SurfaceElement)CreateCopyProperties();
            ProcessCopyTag(se.GetType(), se, data);
            if (bound == null)
                return se;
            se.Bound = bound.CreateClone();
            se.holes = new List<Wire>();
            for (int i = 0; i < holes.Count; i++)
            {
                se.holes.Add(holes[i].CreateClone());
            }

            for (int i = 0; i < se.Bound.Edges.Length; i++)
            {
                var edge = se.Bound.Edges[i];
                edge.StartNode = nodes.First(x => x.Tag == edge.StartNode.Tag);
                edge.EndNode = nodes.First(x => x.Tag == edge.EndNode.Tag);
                edge.StartNode.ConnectedElements.Add(se);
                edge.EndNode.ConnectedElements.Add(se);
            }

            foreach (var hole in se.holes)
            {
                foreach (var edge in hole.Edges)
                {
                    edge.StartNode = nodes.First(x => x.Tag == edge.StartNode.Tag);
                    edge.EndNode = nodes.First(x => x.Tag == edge.EndNode.Tag);
                    edge.StartNode.ConnectedElements.Add(se);
                    edge.EndNode.ConnectedElements.Add(se);
                }
            }
            // The copy shares this constraint list object with the original.
            se.constraints = constraints;

            CopyTag=se;
        }
        return se;
    }

    /// <summary>
    /// Uses the plane through the first three boundary points. This is the default plane when there
    /// are fewer than three points or when a later point is more than 0.05 off the plane.
    /// </summary>
    public virtual Vector3d CalculateNormal()
    {
        return Bound.CalculatePlane().Normal;
    }

    /// <summary>
    /// Start and end references are swapped directly, and edges that contain the old node also get
    /// their own ReplaceNode call. The base replacement only runs when some edge used the old node
    /// as its start or end.
    /// </summary>
    internal override void ReplaceNode(NodeSt oldnod, NodeSt newnode)
    {
        var edges = GetAllEdges();
        bool contained = false;
        foreach (var edge in edges)
        {
            var edgsep = oldnod;
            if (edge.StartNode == edgsep)
            {
                edge.StartNode = newnode;
                contained = true;
            }

            if (edge.EndNode == edgsep)
            {
                edge.EndNode = newnode;
                contained = true;
            }

            if (edge.ContainsNode(edgsep))
            {
                edge.ReplaceNode(edgsep, newnode);
                
            }
        }

        if (contained)
            base.ReplaceNode(oldnod, newnode);
    }
    
    /// <summary>
    /// Emptied when the element is disconnected.
    /// </summary>
    public List<SurfaceMeshCutInfo> meshcutinfos ;

    public List<EdgeConstraint> constraints ;

    private bool windeksiyactive;

    public bool IsSnowLoad
    {
        get => issnowload;
        set
        {
            issnowload = value;
            NotifyPropertyChanged();
        }
    }
    
    
    public float SnowLoadTolerance
    {
        get => snowloadtolerance;
        set
        {
            snowloadtolerance = value;
            NotifyPropertyChanged();
        }
    }

    private bool issnowload;

    /// <summary>
    /// Starts at 0.001.
    /// </summary>
    private float snowloadtolerance = 0.001f;

    public bool IsWindLoad
    {
        get => iswindload;
        set
        {
            iswindload = value;
            NotifyPropertyChanged();
        }
    }

    private bool iswindload;

    public virtual float DeadLoad
    {
        get => deadload;
        set
        {
            deadload = value;
            NotifyPropertyChanged();
        }
    }

    private float liveload;

    public float LiveLoad
    {
        get => liveload;
        set
        {
            liveload = value;
            NotifyPropertyChanged();
        }
    }

    private float deadload;

    /// <summary>
    /// The new value is pushed into every sub element, each of which pushes it on to its own sub
    /// elements. A sub element that is not a SurfaceElement throws InvalidCastException.
    /// </summary>
    public bool iswindx
    {
        get => windxactive;
        set
        {
            windxactive = value;
            NotifyPropertyChanged();
            foreach (var vl in SubElements)
            {
                ((SurfaceElement)vl).iswindx = value;
            }
        }
    }

    private bool windxactive;

    public bool iswindeksix
    {
        get => windeksixactive;
        set
        {
            windeksixactive = value;
            NotifyPropertyChanged();
            foreach (var vl in SubElements)
            {
                ((SurfaceElement)vl).iswindeksix = value;
            }
        }
    }

    private bool windeksixactive;

    public bool iswindy
    {
        get => windyactive;
        set
        {
            windyactive = value;
            NotifyPropertyChanged();
            foreach (var vl in SubElements)
            {
                ((SurfaceElement)vl).iswindy = value;
            }
        }
    }

    private bool windyactive;

    public bool iswindeksiy
    {
        get => windeksiyactive;
        set
        {
            windeksiyactive = value;
            NotifyPropertyChanged();
            foreach (var vl in SubElements)
            {
                ((SurfaceElement)vl).iswindeksiy = value;
            }
        }
    }

    /// <summary>
    /// Unlike the other three wind values, this one is not pushed into sub elements.
    /// </summary>
    public float windx
    {
        get => windxvalue;
        set
        {
            windxvalue = value;
            NotifyPropertyChanged();
        }
    }

    private float windxvalue;

    public float windeksix
    {
        get => windeksixvalue;
        set
        {
            windeksixvalue = value;
            NotifyPropertyChanged();
            foreach (var vl in SubElements)
            {
                ((SurfaceElement)vl).windeksix = value;
            }
        }
    }

    private float windeksixvalue;

    public float windy
    {
        get => windyvalue;
        set
        {
            windyvalue = value;
            NotifyPropertyChanged();
            foreach (var vl in SubElements)
            {
                ((SurfaceElement)vl).windy = value;
            }
        }
    }

    private float windyvalue;

    public float windeksiy
    {
        get => windeksiyvalue;
        set
        {
            windeksiyvalue = value;
            NotifyPropertyChanged();
            foreach (var vl in SubElements)
            {
                ((SurfaceElement)vl).windeksiy = value;
            }
        }
    }

    private float windeksiyvalue;

    public virtual bool IsFrameConnectable(Frame frame)
    {
        return true;
    }

    /// <summary>
    /// Returns null for ModelAndFrames and a SurfaceModel carrying this Id for every other known
    /// type. The switch only throws for values it does not list.
    /// </summary>
    public override Model GetModel()
    {
        if (Structure.StructureType == StructureType.ModelAndFrames)
            return null;
        var model = new SurfaceModel();
        model.Geometry = new SurfaceGeometry() { Id = Id };
        switch (Structure.StructureType)
        {
            case StructureType.NonFeaModels:
                break;
            case StructureType.ElementModels:
                break;
            case StructureType.NonFemWithConnectivities:
                break;
            case StructureType.ElementsWithConnectivies:
                break;
            case StructureType.FrameModels:
                break;
            case StructureType.ModelAndFrames:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        return model;
    }

    public override bool IsAvaibleForSteelAssembly()
    {
        return false;
    }

    /// <summary>
    /// Builds the face with holes, runs the scene's solid creation on it and wraps the result in a
    /// single scene brep.
    /// </summary>
    internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
    {
        var curveoption = SolidEntityLib.Options.SceneManager;
        var edges = GetBrepface();
        SolidCreator.BuildSolidBreps(edges,curveoption);
        return new SolidBrep[] { new SolidBrep(null,edges,SolidSketchType.SceneBrep) };
    }

    /// <summary>
    /// The base data is cleared first, and then the data of every boundary and hole edge.
    /// </summary>
    public override void DeleteConnectivityInfo()
    {
        base.DeleteConnectivityInfo();
        foreach (var edge in GetAllEdges())
        {
            edge.DeleteConnectivityInfo();
        }
    }

    /// <summary>
    /// The list is built once and kept, even when it is empty, until Aling(PlaneD) clears it. v is
    /// the plane origin, and disfromstart is its projection along the edge measured from the start.
    /// A node is only added when 2.5 minus that value and the edge length minus it both exceed 2.5,
    /// which needs a negative projection: with a projection of -1 and a length of 6, min(3.5, 7) =
    /// 3.5, so a node is added. pdir is added and then subtracted, so the node sits at the edge's
    /// start location.
    /// </summary>
    public List<NodeSt> MidNodes
    {
        get
        {
            if (midnodes == null)
            {
                midnodes = new List<NodeSt>();
                Bound.CalculatePlane(out var v, out _, out _);
                var pedges = Bound.Edges;
                foreach (Edge pedge in pedges)
                {
                    var dist = pedge.CalculateLength();
                    var pdir = pedge.CalculateStartEndDirection();
                    var disfromstart = pdir * (v- pedge.StartNode.Location);
                    var minpoint = Math.Min(2.5-disfromstart, dist-disfromstart);
                    if (minpoint > 2.5)
                        midnodes.Add(new NodeSt(pedge.StartNode.Location + pdir
                            - pdir)
                        {
                            IsMeshNewNode = true
                        });
                }
            }

            return midnodes;
        }
    }

    public virtual float FeThickness => 0;

    public virtual SurfaceAlignment GetSurfaceAligment()
    {
        return default;
    }

    /// <summary>
    /// Sets the loads back to zero with change notices. Every constraint, hole edge, boundary edge
    /// and mesh node is detached, and then the constraint list is emptied and the mesh node array
    /// dropped.
    /// </summary>
    protected override void DisconnectElementInner()
    {
        IsSnowLoad = false;
        DeadLoad = 0;
        LiveLoad = 0;
        meshcutinfos.Clear();
        foreach (var v in Constraints)
        {
            v.DeleteConnectivityInfo();
        }

        constraints.Clear();
        foreach (var holeInfo in Holes)
        {
            foreach (var edge in holeInfo.Edges)
            {
                edge.DeleteConnectivityInfo();
            }
        }

        foreach (var edge in Bound.Edges)
        {
            edge.DeleteConnectivityInfo();
        }

        if (MeshNewNodes != null)
        {
            foreach (var vl in MeshNewNodes)
            {
                vl.DeleteConnectivityInfo();
            }

            MeshNewNodes = null;
        }

    }

    /// <summary>
    /// The boundary gets its nodes first, then each hole in order.
    /// </summary>
    protected void SetEdgeNodes(bool isnewnodecreate)
    {
        Bound.CreateEdgeStartAndNode(isnewnodecreate, this);
        for (var i = 0; i < Holes.Length; i++)
        {
            var testholde = Holes[i];

            testholde.CreateEdgeStartAndNode(isnewnodecreate, this);
        }
    }

    /// <summary>
    /// For every connectivity pair, the partner is cast to NodeSt, and a non-node partner throws.
    /// When the partner carries an int Tag, each boundary or hole edge whose end node has the same
    /// tag is pointed at the partner. Start nodes are not changed.
    /// </summary>
    internal override void RemoveUnusedNodes()
    {
        if (Connectivity == null)
            return;
        base.RemoveUnusedNodes();
        foreach (var pair in Connectivity.Pairs)
        {
            NodeSt otherelement;
            if (pair.Element1 == this)
                otherelement = (NodeSt)pair.Element2;
            else
                otherelement = (NodeSt)pair.Element1;
            if (otherelement.Tag is not int nodid)
                continue;
            foreach (var edge in Bound.Edges)
            {
                if (edge.EndNode.Tag is not int i)
                    continue;
                if (i == nodid)
                {
                    edge.EndNode = otherelement;
                }
            }

            foreach (var wire in Holes)
            {
                foreach (var edge in wire.Edges)
                {
                    if (edge.EndNode.Tag is not int i)
                        continue;
                    if (i == nodid)
                    {
                        edge.EndNode = otherelement;
                    }
                }
            }
        }
    }

    public override bool IsConnectedFromNode(StructureElement element)
    {
        if (Nodes.Contains(element))
            return true;
        // Otherwise a new node is made at each of the other element's node positions and compared
        // with that node, using a 0.001 tolerance.
        foreach (NodeSt vl in element.Nodes)
        {
            NodeSt newnodest = new NodeSt(vl.PositionV3d);
            if (newnodest.IsSame(vl, 0.001))
                return true;
        }

        return false;
    }

    public override bool IsConnectedFromNode(Type element)
    {
        if (Nodes.Contains(element))
            return true;
        return false;
    }

    public override void CreateLoads()
    {

    }

    /// <summary>
    /// The midpoint is divided by the scene's smallest distance, so elements whose midpoints fall
    /// in the same grid cell get the same vector. With a step of 0.01, an X of 1.234 becomes about
    /// 123, depending on how ToVector3Int64 rounds.
    /// </summary>
    public override Vector3Int64 GetCopyEqualHashVector()
    {
        var calc = Bound.CalculateMidPoint();
        Vector3Int64 vct = (calc/SceneManager.CurrentScene.smallestDistance).ToVector3Int64();
        return vct;
    }

    /// <summary>
    /// Only DesignStructures is handled; other modes throw. The boundaries must have the same
    /// number of edges. The result is decided at the first of this element's boundary edges whose
    /// length matches every boundary edge of the other, and it is false when no such edge exists.
    /// </summary>
    public override bool IsSame(StructureElement element, SameMode mode)
    {
        if (mode == SameMode.DesignStructures)
        {
            if (element is not SurfaceElement ifl)
            {
                return false;
            }

            if (Bound.Edges.Length != ifl.Bound.Edges.Length)
                return false;
            foreach (var edge in Bound.Edges)
            {
               if (ifl.Bound.Edges.All(x => x.LengthIsEqual(edge)))
					return ifl.Holes.All(hol => hol.Edges.Length == hol.Edges.Length);
            }

            return false;
        }
        else
            throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
    }

    /// <summary>
    /// Passes the boundary and hole points to a mesh load shape.
    /// </summary>
    protected FiniteElements.Shapes.SurfaceShape CreateMeshLoadShape()
    {
        calculatepoints(out var boundpoints, out var holepoints);
        return new FiniteElements.Shapes.SurfaceShape(boundpoints, holepoints);
    }
}
