using BinarySaver;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;
 

namespace ZENTEZO.FiniteElements;

/// <summary>
/// Four-node shell element: a flat membrane and plate (FEModels.Shell4) in its own axes, six
/// degrees of freedom a node.
/// </summary>
public partial class Shell4FE : ShellFE
{
    public NodeFE Node1 { get; set; }
    public NodeFE Node2 { get; set; }
    public NodeFE Node3 { get; set; }
    public NodeFE Node4 { get; set; }

    internal Shell4FE()
    {
    }

    public Shell4FE(IPhysicalElement fizikseleleman, NodeFE n1, NodeFE n2, NodeFE n3, NodeFE n4,
        ShellSection kesit, MaterialFE malzeme)
    {
        PhysicalElement = fizikseleleman;
        Node1 = n1;
        Node2 = n2;
        Node3 = n3;
        Node4 = n4;
        this.Kesit = kesit;
        Malzeme = malzeme;
        Axis = new ShellAxis(n1.Position, n2.Position, n4.Position);
    }
    public Shell4FE(IPhysicalElement fizikseleleman, NodeFE n1, NodeFE n2, NodeFE n3, NodeFE n4,
        ShellSection kesit, MaterialFE malzeme, ShellAxis axis)
    {
        PhysicalElement = fizikseleleman;
        Node1 = n1;
        Node2 = n2;
        Node3 = n3;
        Node4 = n4;
        this.Kesit = kesit;
        Malzeme = malzeme;
        Axis = axis ?? new ShellAxis(n1.Position, n2.Position, n4.Position);
    }

    /// <summary>
    /// All four lookups run before assignment. A missing key throws and leaves the nodes unchanged.
    /// </summary>
    public override void ReplaceNodes(Dictionary<NodeFE, NodeFE> nodesdata)
    {
        var n1 = nodesdata[Node1];
        var n2 = nodesdata[Node2];
        var n3 = nodesdata[Node3];
        var n4 = nodesdata[Node4];

        Node1 = n1;
        Node2 = n2;
        Node3 = n3;
        Node4 = n4;
    }

    /// <summary>
    /// Six values per node (its displacements and rotations in global axes), in node order.
    /// </summary>
    public override void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
    {
        for (int i = 0; i < 4; i++)
            disp.Add(Nodes[i].GetDisplacement(loadcase), i * 6);
    }

    public override int[] GetDisplacementIndex()
    {
        // The six degrees of freedom of each node give its rows in the global system.
        return Nodes.SelectMany(n => n.index).ToArray();
    }

    /// <summary>
    /// A new array is built on every call, and editing it does not change the nodes.
    /// </summary>
    public override NodeFE[] Nodes => new[] {Node1, Node2, Node3, Node4};

   

    public override int NodeCount => 4;

    /// <summary>
    /// Geometric stiffness of the membrane forces the case gives the shell (at its centre).
    /// </summary>
    public override Matrix GetGeometricMatris(LoadCase loadcase, double compressionscale = 1.0)
    {
        var f = GetForcesLocal(loadcase);
        var p = LocalCorners();
        return ConvertStifnessLocalToGlobal(FEModels.Shell4.GetGeometricMatrixLocal(ref p[0], ref p[1], ref p[2], ref p[3], f[0, 0] * compressionscale, f[1, 0] * compressionscale, f[2, 0] * compressionscale));
    }

    /// <summary>
    /// The shell's forces per width at its centre for the case: N11, N22, N12, M11, M22, M12,
    /// Q13, Q23 (8 x 1).
    /// </summary>
    public Matrix GetForcesLocal(LoadCase loadcase)
    {
        var local = Axis.T_Global_to_Local(4) * GetDisplacement(loadcase);
        var d = new Matrix(24, 1);
        for (int i = 0; i < 24; i++) d[i, 0] = local[i];
        var p = LocalCorners();
        return FEModels.Shell4.GetForces(ref p[0], ref p[1], ref p[2], ref p[3], Malzeme.v, Malzeme.E, Kesit.h_membrane, Kesit.h_Bending, FEModels.Plate3.kaymafaktörü, d, 1, 1, 1);
    }

    /// <summary>
    /// The corners in the shell's axes 1 and 2 from the first node.
    /// </summary>
    Vector3d[] LocalCorners()
    {
        return Nodes.Select(n => new Vector3d((n.Position - Node1.Position).Dot(Axis.axis1), (n.Position - Node1.Position).Dot(Axis.axis2), 0)).ToArray();
    }


    public override Matrix GetStiffnesMatrix(LoadCaseBase loadcase, float framebendingscale)
    {
        var localmatrix = this.GetStiffnesMatrixLocal(loadcase, framebendingscale);

        return this.ConvertStifnessLocalToGlobal(localmatrix);
    }

    /// <summary>
    /// The stiffness in the shell's axes, the corners given from the first node along axes 1
    /// and 2; the bending scale acts on the plate.
    /// </summary>
    public override Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase, float bendingsale = 1f)
    {
        var p = LocalCorners();
        return FEModels.Shell4.GetStifnessMatrixLocal(ref p[0], ref p[1], ref p[2], ref p[3], Malzeme.v, Malzeme.E, Kesit.h_membrane, Kesit.h_Bending, 1, 1, bendingsale);
    }

    public override Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix)
    {
        var rn = this.Axis.T_Global_to_Local(this.NodeCount);
        return this.ConvertStifnessLocalToGlobal(localmatrix, rn);

    }

    /// <summary>
    /// The end forces of <see cref="CalculateForces"/> in global axes: what the shell takes from
    /// each of its nodes.
    /// </summary>
    public Vector GetEndForcesGlobal(LoadCase loadcase)
    {
        return Matrix.Transpose(Axis.T_Global_to_Local(4)) * CalculateForces(loadcase);
    }

    /// <summary>
    /// The weight per unit area (unit weight x thickness x scale) along the case's gravity
    /// direction, in global axes.
    /// </summary>
    public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
    {
        return new LoadBodyForce
        {
            Element = this,
            LoadPattern = pattern,
            LoadAddType = LoadAddType.Automatic,
            Vector = pattern.GravityDirection * (Kesit.h_membrane * Malzeme.BirimHacimAgırlık * scale),
            Csys = Csys.Global,
        };
    }
}
