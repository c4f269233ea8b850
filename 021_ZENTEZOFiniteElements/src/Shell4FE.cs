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
/// Four-node shell element. It follows the three-node element, with 20-slot local matrices and a
/// 10-value force block per node.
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
    /// The layout is three values per node in Node1 to Node4 order (slots 0-11), then the local
    /// orientation in slots 12-14. disp must hold at least 15 entries.
    /// </summary>
    public override void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
    {
     
        var indexex1 = loadcase.GetDofIndex(Node1, usestagedanalysis);
        var indexex2 = loadcase.GetDofIndex(Node2, usestagedanalysis);
        var indexex3 = loadcase.GetDofIndex(Node3, usestagedanalysis);
        var indexex4 = loadcase.GetDofIndex(Node4, usestagedanalysis);

        disp[00] = this.Nokta1Dizi[indexex1[0]] ;
        disp[01] = this.Nokta1Dizi[indexex1[1]] ;
        disp[02] = this.Nokta1Dizi[indexex1[2]] ;

        disp[03] = this.Nokta2Dizi[indexex2[0]] ;
        disp[04] = this.Nokta2Dizi[indexex2[1]] ;
        disp[05] = this.Nokta2Dizi[indexex2[2]] ;

        disp[06] = this.Nokta3Dizi[indexex3[0]] ;
        disp[07] = this.Nokta3Dizi[indexex3[1]] ;
        disp[08] = this.Nokta3Dizi[indexex3[2]] ;

        disp[09] = this.Nokta4Dizi[indexex4[0]] ;
        disp[10] = this.Nokta4Dizi[indexex4[1]] ;
        disp[11] = this.Nokta4Dizi[indexex4[2]] ;

        disp[12] = this.LocalOrientation.x;
        disp[13] = this.LocalOrientation.y;
        disp[14] = this.LocalOrientation.z;
    }

    public override int[] GetDisplacementIndex()
    {
     
        return null;
    }

    /// <summary>
    /// A new array is built on every call, and editing it does not change the nodes.
    /// </summary>
    public override NodeFE[] Nodes => new[] {Node1, Node2, Node3, Node4};

   

    public override int NodeCount => 4;

    public override Matrix GetGeometricMatris(LoadCase loadcase, double compressionscale = 1.0)
    {
        return null;
       
    }


    /// <summary>
    /// The consistent-mass split is 1/4 on the diagonal and 1/8 coupling between slots 0-10 and
    /// 1-11. With NonStructuralRho = 7850 and PlateA = 0.2: row = 0.2, diagonal = 0.05, coupling =
    /// 0.025.
    /// </summary>
    public override Matrix GetMassMatrix()
    {
        var area = this.Kesit.h_membrane;
        var row = Malzeme.BirimHacimAgırlık / 7850 * this.Kesit.h_membrane; // t/m3 unit of mass or force

        var sm = new Matrix(20, 20);

        sm[0, 0] = row / 4;
        sm[1, 1] = row / 4;
        sm[10, 10] = row / 4;

        sm[0, 10] = row / 8;
        sm[10, 0] = row / 8;

        sm[1, 11] = row / 8;
        sm[11, 1] = row / 8;

        return this.ConvertStifnessLocalToGlobal(sm); ;
    }

    public override Matrix GetStiffnesMatrix(LoadCaseBase loadcase, float framebendingscale)
    {
        var localmatrix = this.GetStiffnesMatrixLocal(loadcase, framebendingscale);

        return this.ConvertStifnessLocalToGlobal(localmatrix);
    }

    /// <summary>
    /// Stiffness is half of the three-node value, Et * PlateA / 2. For Et = 200000 and PlateA = 0.2
    /// that is 20,000. Only slots 0, 1, 10 and 11 are filled.
    /// </summary>
    public override Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase, float bendingsale = 1f)
    {
        var axial = new Matrix(20, 20, "axial"); // membrane

        var db = Malzeme.E * this.Kesit.h_membrane / 2;
        var dbs = Malzeme.E * this.Kesit.h_membrane / 2;
        var bendingstiffness = new Matrix(20, 20, "bend");
        bendingstiffness[00, 00] = dbs;
        bendingstiffness[00, 10] = -dbs;

        bendingstiffness[01, 01] = db;
        bendingstiffness[01, 11] = -db;

        bendingstiffness[10, 10] = dbs;

        bendingstiffness[11, 11] = db;

        // The membrane matrix is all zero, so the bending scale acts on the whole local matrix.
        var gr = bendingstiffness * bendingsale;
        var localmatrix = axial + gr;
        return localmatrix;
    }

    public override Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix)
    {
        var rn = this.Axis.T_Global_to_Local(this.NodeCount);
        return this.ConvertStifnessLocalToGlobal(localmatrix, rn);

    }

    [Obsolete("Getresult kullan daha optimize bunu kullanma.")]
    public override Vector CalculateForces(LoadCase loadcase)
    {
        var result = new Vector(this.GetDisplacementIndex().Length); // Element includes 4 nodes. //normalde lasif siniflar vektorle degil ayri tutulmali
        this.GetDisplacement(loadcase, result);

        // The local matrix keeps the recovered forces in element axes.
        var km = this.GetStiffnesMatrixLocal(loadcase);
        var forces = km *result;

        var scale = 1.0 / this.Kesit.h_membrane;

        var n1 = new Vector(10, "P");
        var n2 = new Vector(10, "P");
        var n3 = new Vector(10, "P");
        var n4 = new Vector(10, "P");
        

        // The node blocks are 10 values wide and start at offsets 0, 10, 20 and 30. Values are
        // sign-flipped and divided by PlateA, so PlateA = 0 gives infinities.
        n1.Data = forces.Data.Skip(00).Take(10).Select(x => -x * scale).ToArray();
        n2.Data = forces.Data.Skip(10).Take(10).Select(x => -x * scale).ToArray();
        n3.Data = forces.Data.Skip(20).Take(10).Select(x => -x * scale).ToArray();
        n4.Data = forces.Data.Skip(30).Take(10).Select(x => -x * scale).ToArray();

        // The output is sized NodeCount * OrderLength and split into 4 equal parts, in node order.
        var vec = new Vector(this.NodeCount * forces.OrderLength, "V4");

        var par = vec.Split(4);
        n1.CopyTo(par[0], 0);
        n2.CopyTo(par[1], 0);
        n3.CopyTo(par[2], 0);
        n4.CopyTo(par[3], 0);

        return vec;
    }

    /// <summary>
    /// Load magnitude is PlateA * NonStructuralRho / 7850 * scale, applied in global axes.
    /// </summary>
    public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
    {
        var g = pattern.GravityDirection;
        var gx = this.Node1.Position[0];
        var gy = this.Node2.Position[0];
        var gz = this.Node3.Position[0];


        var forcevector = (this.Kesit.h_membrane) *
                          (this.Malzeme.BirimHacimAgırlık / 7850) *
                          new Vector3d(gx, gy, gz) * scale;


        var bf = new LoadBodyForce()
            { Element = this, Vector = forcevector, Csys = Csys.Global };

        return bf;
    }
}
