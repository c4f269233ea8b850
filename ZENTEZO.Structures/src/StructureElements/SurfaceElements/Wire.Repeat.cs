namespace ZENTEZO.Structures.StructureElements.SurfaceElements;

public class Wire:AutoSavable
{
    public Edge[] Edges;

    public Wire(params Edge[] edges)
    {
        Edges = edges;
        CreateEdges();
    }

    public SolidL.Curves.Curves3dBase[] CreateBoundCurves()
    {
        return Edges.Select(x => (SolidL.Curves.Curves3dBase)x.GetEdgeCurve()).ToArray();
    }

    public void ClearNearestPoints(double minlength= 0.001)
    {
        double val = minlength;
        for (int i = 0; i < Edges.Length; i++)
        {
            var edge1 = Edges[i];
            for (int j = i+1; j < Edges.Length; j++)
            {
                var val2 = Edges[j];
                if (edge1.EndNode.DistanceToNode(val2.StartNode) <= val)
                {
                    val2.ReplaceNode(val2.StartNode,edge1.EndNode);
                }
            }
        }
    }

    public Vector3d[][] simplifypolygons(Vector3d[] points)
    {
        List<Vector2d> v2 = new List<Vector2d>();
        var plane = CalculatePlane(out var origin,out var v1,out var v2d);
        var aarith = Vector3d.CalculateAngleBetweenVectors(v1, v2d);
        foreach (var point in points)
        {
            v2.Add(new Vector2d((point - origin) * v1, (point - origin) * v2d));
        }

        GraphArray garr = new GraphArray(v2.ToArray(), 1, 1, 300);
        List<Vector2d[]> trianglearr = new List<Vector2d[]>();
        for (int i = 0; i < garr.Points.Length; i++)
        {
            for (int j = i + 1; j < garr.Points.Length; j++)
            {
                var ioj = ReferenceEquals(garr.Points[i], garr.Points[j]);
                if (ioj)
                    break;
                for (int k = j+1; k < garr.Points.Length; k++)
                {
                    
                    var iol = ReferenceEquals(garr.Points[k], garr.Points[j]);
                    if (iol)
                        break;
                    var pta = new Vector2d[] { garr.Points[i], garr.Points[j], garr.Points[k] };
                    var pt1 = pta.ConcaveHull2(true);
                    if (pt1 == pta)
                    {
                        if (pta.PointInPolygon((garr.Points[i] + garr.Points[j] + garr.Points[k] )/ 3.0))
                            trianglearr.Add(new Vector2d[] { garr.Points[i], garr.Points[j], garr.Points[k] });
                    }
                }
            }
        }
        return new Vector3d[][] { };
    }
    public double GetArea()
    {
        var poli = simplifypolygons(GetPoints());
        return 10;
    }

    public PlaneD CalculatePlane()
    {
        return PlaneD.Create(GetPoints());
    }

    public Vector2d[] CalculatePlane(out Vector3d origin, out Vector3d v1, out Vector3d v2)
    {
        return PlaneD.Create(RemoveNearPoints(GetPoints()),out origin,out v1,out v2);
    }

    public void Aling(PlaneD plane)
    {
        var ln = CalculateMidPoint();
        ln = plane.ProjectTo(ln);
        var dr = ln - CalculateMidPoint();
        var ratio=(float)(dr.Length() / Edges.Sum(x => x.GetEdgeCurve().Length));
        foreach (var v in Edges)
        {
            v.ProjectPlane(plane,ratio);
        }
    }

    public void MeshEdges(SurfaceElement stel)
    {
        foreach (var edge in Edges)
        {
            edge.MeshEdge(stel);
        }
    }

    public void EliminateEdgeOnConstaint()
    {
        Array.ForEach(Edges, x=>x.EliminateEdgeOnConstaint());
    }

    public NodeSt[] GetWireNodes()
    {
        if (Edges[0].StartNode.PreviousEdge == null)
        {
            NodeSt node = Edges[0].StartNode.NextNode;
            for (int i = 0; i < Edges.Length; i++)
            {
                Edge v = Edges[i];
                if (v.StartNode.PreviousEdge == null)
                {
                    for (int j = 0; j < Edges.Length; j++)
                    {
                        node.Tag = -(i);
                    }

                    break;
                }
            }

            do
            {
                node.Tag = -(-Convert.ToInt32(node.Tag)+1);
                if (node.NextEdge == null)
                    break;
                node = node.NextEdge.EndNode;
            } while (node != Edges[0].StartNode);
        }
        List<NodeSt> nodes = new List<NodeSt>();
        foreach (var edge in Edges)
        {
            nodes.Add(edge.StartNode);
        }

        return nodes.ToArray();
    }

    public Vector3d CalculateMidPoint()
    {
        return GetEdgeCornerPoints().MidVector();
    }

    public Wire( params Vector3d[] points)
    {
        points = points.Distinct(new VectorDst3d()).ToArray();
        if (points.Length % 2 == 1)
        {
            var dss = new List<Vector3d>();
            for (int i = 0; i < points.Length; i++)
            {
                if (i % 2 == 1)
                    dss.Add((points[i] + points[i - 1]) / 2);
                dss.Add(points[i]);
            }

            points = dss.ToArray();
        }

        Edges = new Edge[points.Length / 2];
        var startnode = new NodeSt(points[0]);
        NodeSt endnode;
        for (int i = 0; i < Edges.Length; i++)
        {
            
            endnode = new NodeSt(points[((i+1) * 2) % points.Length]);
            Edges[i] = new Edge(startnode, endnode);
            startnode = endnode;
        }
        CreateEdges();
    }
    
    private Vector3d[] RemoveNearPoints(Vector3d[] points)
    {
        if (points == null||points.Length==0)
            return points;
        var mustnotremoves = new List<Vector3d>();
        double min = SceneManager.CurrentScene.smallestDistance;
        mustnotremoves.Add(points[0]);
        Vector3d ml = points[0];
        foreach (var vl in points)
        {
            if ((ml- vl).Length() < min)
                continue;
            mustnotremoves.Add(vl);
            ml= vl;
        }

        return mustnotremoves.ToArray();
    }

    public void CreateEdgeStartAndNode(bool isnewnodecreate,StructureElement parentelement)
    {
        foreach (var edge in Edges)
        {
            edge.CreateStartEnds(isnewnodecreate);
            if (!edge.StartNode.HasRelation(parentelement))
            {
                edge.StartNode.ConnectedElements.Add(parentelement);
            }

            if (!edge.EndNode.HasRelation(parentelement))
            {
                edge.EndNode.ConnectedElements.Add(parentelement);
            }
        }
    }

    public Vector3d[] GetEdgeCornerPoints()
    {
        Vector3d[] points = new Vector3d[Edges.Length];
        for (int i = 0; i < points.Length; i++)
        {
            points[i] = Edges[i].StartNode.Location.Location;
        }

        return points;
    }

    public void ProjectPlane(PlaneD plane)
    {
        foreach (var edge in Edges)
        {
            edge.StartNode.Location.Location = plane[edge.StartNode.Location.Location];
            if (edge.IsArc)
            {
                edge.MiddlePoint = plane[edge.MiddlePoint];
            }
        }
    }

    public Vector3d[] GetPoints()
    {
        var points = new List<Vector3d>();
        foreach (var edge in Edges)
        {
            points.Add(edge.StartNode.Location.Location);
            if (!edge.IsStraight)
                points.Add(edge.MiddlePoint);
        }

        return RemoveNearPoints(points.ToArray());
    }

    public Vector3d[] GetPoints(Vector3d transform)
    {
        List<Vector3d> boundpoints = new List<Vector3d>();
        foreach (var edge in Edges)
        {
            var strtapoint = edge.StartNode.Location.Location.Transform(transform);
            if (edge.IsStraight)
            {
                boundpoints.Add(strtapoint);
            }
            else
            {
                var ednlocation2 = edge.MiddlePoint.Transform(transform);
                boundpoints.Add(strtapoint);
                boundpoints.Add(ednlocation2);
            }
        }

        return boundpoints.ToArray();
    }
    public Vector3d[] GetPoints(double steplength)
    {
        List<Vector3d> boundpoints = new List<Vector3d>();
        foreach (var edge in Edges)
        {
            var strtapoint = edge.StartNode.Location.Location;
            if (edge.IsStraight)
            {
                boundpoints.Add(strtapoint);
            }
            else
            {
                boundpoints.AddRange(edge.StartNode.Location.Location.GetCurve(edge.MiddlePoint,
                    edge.EndNode.Location.Location, steplength));
            }
        }

        return boundpoints.ToArray();
    }

    internal Wire CreateClone()
    {
        return new Wire(Edges.Select(x => x.CreateClone()).ToArray());
    }

    public void TransForm(CopyData data)
    {
        Edges=Edges.Select(x => x.TransForm(this, data)).ToArray();
    }

    void CreateEdges()
    {
        for (var i = 0; i < Edges.Length; i++)
        {
            var edge=Edges[i];
            edge.StartNode.SetNextEdge(edge);
            if (i != 0)
                edge.StartNode.SetPreviousEdge(Edges[i-1]);
            edge.EndNode.SetPreviousEdge(edge);
            if (i != Edges.Length - 1)
                edge.EndNode.SetNextEdge(Edges[i+1]);
        }

#if DEBUG
        var edge1 = Edges[0].StartNode;
        Debug.Assert(edge1.NextNode != null);

        do
        {
            edge1 = edge1.NextNode;
            Debug.Assert(edge1 != null);
        } while (edge1 != Edges[0].StartNode);
#endif
    }

    public Vector3f[] GetPointsF()
    {
        return GetPoints().Select(x=>x.ToVector3f()).ToArray();
    }

    public Vector3f[] GetPointsF(Vector3f transform)
    {
        return GetPoints(transform).Select(x=>x.ToVector3f()).ToArray();
    }
}
