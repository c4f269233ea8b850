using BinarySaver;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements;

/// <summary>
/// Three-node shell element. It holds its corner nodes directly and builds its matrices in local
/// axes, then rotates them to global axes.
/// </summary>
public partial class Shell3FE : ShellFE
{
    public NodeFE Node1;
    public NodeFE Node2;
    public NodeFE Node3;
    /// <summary>
    /// All three lookups run before any node is assigned. If a node is missing from the map, the
    /// indexer throws and the element keeps its old nodes.
    /// </summary>
    public override void ReplaceNodes(Dictionary<NodeFE, NodeFE> nodesdata)
    {
        var n1 = nodesdata[Node1];
        var n2 = nodesdata[Node2];
        var n3 = nodesdata[Node3];

        Node1 = n1;
        Node2 = n2;
        Node3 = n3;
    }


    /// <summary>
    /// The stiffness in the shell's axes (constant-strain membrane, DKT plate); the bending
    /// scale acts on the plate.
    /// </summary>
    public override Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase, float bendingsale = 1f)
    {
        Vector3d p1 = Node1.Position, p2 = Node2.Position, p3 = Node3.Position;
        return FEModels.Shell3.GetStifnessMatrixLocal(ref p1, ref p2, ref p3, Axis, Malzeme.v, Malzeme.E, Kesit.h_membrane, Kesit.h_Bending, 1, 1, bendingsale);
    }

    /// <summary>
    /// The shell's forces per width at its centre for the case: N11, N22, N12, M11, M22, M12,
    /// Q13, Q23.
    /// </summary>
    public double[] GetForcesLocal(LoadCase loadcase)
    {
        var local = Axis.T_Global_to_Local(3) * GetDisplacement(loadcase);
        Vector3d p1 = Node1.Position, p2 = Node2.Position, p3 = Node3.Position;
        return FEModels.Shell3.GetForces(ref p1, ref p2, ref p3, Axis, Malzeme.v, Malzeme.E, Kesit.h_membrane, Kesit.h_Bending, local.Data);
    }

    public override Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix)
    {

        var rn = this.Axis.T_Global_to_Local(this.NodeCount);
       return this.ConvertStifnessLocalToGlobal(localmatrix, rn);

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
