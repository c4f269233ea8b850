using BinarySaver;
using System;
using System.Collections.Generic;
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
    /// With Et = 200000, PlateA = 0.2 and Nu_temp = 0.3: a1 = 5,000,000, axial[1,1] = 200000 / (0.2
    /// * 0.4) = 2,500,000, and smallshear[1,1] = twist[1,1] = 250,000. Only entry [1,1] is filled.
    /// Nu_temp = 0.5 divides by zero.
    /// </summary>
    void GetPlateRigidityMatrices(out SymmetricMatrix a, out SymmetricMatrix b, out SymmetricMatrix c)
    { 
        var a1 = Malzeme.E / Math.Pow(this.Kesit.h_membrane, 2);


        var axial = new SymmetricMatrix(3); // normal
        axial[1, 1] = (a1 * this.Kesit.h_membrane) / ((1 -  Malzeme.v * 2));

        var smallshear = new SymmetricMatrix(3);
        smallshear[1, 1] = axial[1, 1] * this.Kesit.h_membrane / 2;

        var twist = new SymmetricMatrix(3);
        twist[1, 1] = smallshear[1, 1];

        a = axial;
        b = smallshear;    // Q
        c= twist;
    }

   

    /// <summary>
    /// Uses a consistent-mass split, with 1/3 on the diagonal and 1/6 coupling between slots 0-6
    /// and 1-7. The matrix is symmetric. With NonStructuralRho = 7850 and PlateA = 0.2: row = 0.2,
    /// diagonal = 0.0667, coupling = 0.0333.
    /// </summary>
    public override Matrix GetMassMatrix()
    {
        var area = this.Kesit.h_membrane;
        var row = Malzeme.BirimHacimAgırlık / 7850 * area; // t/m3 unit of mass or force

        var sm = new Matrix(12, 12);

        sm[0, 0] = row / 3;
        sm[1, 1] = row / 3;
        sm[6, 6] = row / 3;

        sm[0, 6] = row / 6;
        sm[6, 0] = row / 6;

        sm[1, 7] = row / 6;
        sm[7, 1] = row / 6;

        return this.ConvertStifnessLocalToGlobal(sm); ;
    }

    /// <summary>
    /// Only slots 0, 1, 6 and 7 carry stiffness, and the membrane part stays zero. The bending
    /// scale therefore scales the whole result, and a scale of 0 returns an all-zero matrix.
    /// </summary>
    public override Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase, float bendingsale = 1f)
    {
        var axial = new Matrix(12, 12, "axial");
        var db = this.Malzeme.E * this.Kesit.h_membrane;
        var dbs = this.Malzeme.E * this.Kesit.h_membrane;
        var bendingstiffness = new Matrix(12, 12, "bend");
        bendingstiffness[0, 0] = dbs;
        bendingstiffness[0, 6] = -dbs;

        bendingstiffness[1, 1] = db;
        bendingstiffness[1, 7] = -db;

        bendingstiffness[6, 6] = dbs;

        bendingstiffness[7, 7] = db;

        var gr = bendingstiffness * bendingsale;
        var localmatrix = axial + gr;
        return localmatrix;
    }

    public override Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix)
    {

        var rn = this.Axis.T_Global_to_Local(this.NodeCount);
       return this.ConvertStifnessLocalToGlobal(localmatrix, rn);

    }

    /// <summary>
    /// Load magnitude is PlateA * NonStructuralRho / 7850 * scale, given in global axes. A scale of
    /// 0 yields a zero body force.
    /// </summary>
    public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
    {
        var g = pattern.GravityDirection;
        var gx = this.Node1.Position[0];
        var gy = this.Node2.Position[0];
        var gz = this.Node3.Position[0];


        var forcevector = (this.Kesit.h_membrane) *
                          (this.Malzeme.BirimHacimAgırlık / 7850) * new Vector3d(gx, gy, gz) *
                          scale;


        var bf = new LoadBodyForce()
        {
            Element = this,
            Vector = forcevector,
            Csys = Csys.Global
        };

        return bf;
    }




}
