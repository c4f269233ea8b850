using BinarySaver;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.SolidL.Section;
using ZENTEZO.SolidL.Section.Definitions;
using ZENTEZO.SolidL.Section.PlateSection;
using ZENTEZO.SolidL.Section.Stress;
using ZENTEZO.SolidL.Section.Stress.Target;

namespace ZENTEZO.FiniteElements;

/// <summary>
/// Three-node shell element. It holds its corner nodes directly and builds its matrices in local
/// axes, then rotates them to global axes.
/// </summary>
public class Shell3FE : ShellFE
{
    public NodeFE Node1;
    public NodeFE Node2;
    public NodeFE Node3;

    public Shell3FE()
    {
    }

    public Shell3FE(IPhysicalElement fizikseleleman, NodeFE n1, NodeFE n2, NodeFE n3,
        ShellSection kesit, MaterialFE malzeme)
    {
        PhysicalElement = fizikseleleman;
        Node1 = n1;
        Node2 = n2;
        Node3 = n3;
        this.Kesit = kesit;
        Material = malzeme;
    }

    public Shell3FE(IPhysicalElement fizikseleleman, NodeFE n1, NodeFE n2, NodeFE n3,
        ShellSection kesit, MaterialFE malzeme, ShellAxis axis)
    {
        PhysicalElement = fizikseleleman;
        Node1 = n1;
        Node2 = n2;
        Node3 = n3;
        this.Kesit = kesit;
        Material = malzeme;
    }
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
    /// The layout is three values per node in Node1, Node2, Node3 order (slots 0-8), then the local
    /// orientation in slots 9-11. disp must hold at least 12 entries.
    /// </summary>
    public override void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
    {
        var ind1 = loadcase.GetDofIndex(Node1 , usestagedanalysis);
        var ind2 = loadcase.GetDofIndex(Node2, usestagedanalysis);
        var ind3 = loadcase.GetDofIndex(Node3, usestagedanalysis);

        disp[0] = this.Nokta1Dizi[ind1[0]]  ;
        disp[1] = this.Nokta1Dizi[ind1[1]];
        disp[2] = this.Nokta1Dizi[ind1[2]];
        disp[3] = this.Nokta2Dizi[ind2[0]];
        disp[4] = this.Nokta2Dizi[ind2[1]];
        disp[5] = this.Nokta2Dizi[ind2[2]];
        disp[6] = this.Nokta3Dizi[ind3[0]];
        disp[7] = this.Nokta3Dizi[ind3[1]];
        disp[8] = this.Nokta3Dizi[ind3[2]];
        disp[9] = this.LocalOrientation.x;
        disp[10] = this.LocalOrientation.y;
        disp[11] = this.LocalOrientation.z;
    }

    public override int[] GetDisplacementIndex()
    {
        return null;
    }

    /// <summary>
    /// A new array is built on every call, so editing it does not rebind the element's nodes.
    /// </summary>
    public override NodeFE[] Nodes => new[] {Node1, Node2, Node3};
    public override int NodeCount => 3;


    public override Matrix GetGeometricMatris(LoadCase loadcase, double compressionscale = 1.0)
    {
      return null;
    }

    //Local 
    public void GetBucklingForces(LoadCase loadcase, out double n11, out double n22, out double n12)
    {
        var forces = this.CalculateForces(loadcase);

        var norces = forcedata[loadcase];

        n11 = norces.Average(x => x.Nx);
        n22 = norces.Average(x => x.Ny);
        n12 = norces.Average(x => x.Nxy);
    }
    /// <summary>
    /// Takes the averaged membrane forces straight from a computed result. The loadcase argument is
    /// not read here.
    /// </summary>
    public void GetBucklingForces(ShellResult result, LoadCase loadcase, out double n11, out double n22, out double n12)
    {
        n11 = result.Nx[ResultCalculationType.Average,ResultField.Default];
        n22 = result.Ny[ResultCalculationType.Average, ResultField.Default];
        n12 = result.Nxy[ResultCalculationType.Average, ResultField.Default];

    }

    /// <summary>
    /// The three unit buckling matrices are summed and then scaled as one. A scale of 0 gives a
    /// zero matrix, and a negative scale flips the sign.
    /// </summary>
    public Matrix GetGeometricMatrisLocal(LoadCase loadcase, double normalforcescale = 1.0)
    {
        GetBucklingForces(loadcase, out double n11, out double n22, out double n12);
        GetUnityBucklingMatrixGlobal(loadcase, n11, n22, n12, out var kgxglobal, out var kgyglobal, out var kgxyglobal);
        return (kgxglobal + kgyglobal + kgxyglobal) * normalforcescale;
    }


    public void GetUnityBucklingMatrixGlobal(LoadCase loadcase, double n11, double n22, double n12, out Matrix kgxglobal, out Matrix kgyglobal, out Matrix kgxyglobal)
    {
        var k1X = new Matrix(12, 12, "k1x");
        var k1Y = new Matrix(12, 12, "k1x");
        var k1XY = new Matrix(12, 12, "k1x");

        // The force vector order is n11, n12, n22, with shear in the middle and not last.
        GetBucklingCoefficientShat(new Vector([n11, n12, n22]), out var a, out var b, out var c);


        this.GetPlateRigidityMatrices(out var wa, out var wb, out var wc);

        SymmetricMatrix Step1Matrix = 
            (a.MultiplyMany(wa)+ b.MultiplyMany(wb) + 2.0 * c.MultiplyMany(wc));

        kgxglobal = k1X;
        kgyglobal = k1Y;
        kgxyglobal = k1XY;
    }


    /// <summary>
    /// With Et = 200000, PlateA = 0.2 and Nu_temp = 0.3: a1 = 5,000,000, axial[1,1] = 200000 / (0.2
    /// * 0.4) = 2,500,000, and smallshear[1,1] = twist[1,1] = 250,000. Only entry [1,1] is filled.
    /// Nu_temp = 0.5 divides by zero.
    /// </summary>
    void GetPlateRigidityMatrices(out SymmetricMatrix a, out SymmetricMatrix b, out SymmetricMatrix c)
    { 
        var a1 = Material.Et / Math.Pow(this.Kesit.PlateA, 2);


        var axial = new SymmetricMatrix(3); // normal
        axial[1, 1] = (a1 * this.Kesit.PlateA) / ((1 -  Material.Nu_temp * 2));

        var smallshear = new SymmetricMatrix(3);
        smallshear[1, 1] = axial[1, 1] * this.Kesit.PlateA / 2;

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
        var area = this.Kesit.PlateA;
        var row = Material.NonStructuralRho / 7850 * area; // t/m3 unit of mass or force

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
    /// The matrix is built in local axes first. The rotation must come last so the local slot
    /// pattern stays intact.
    /// </summary>
    public override Matrix GetStiffnesMatrix(LoadCaseBase loadcase, float framebendingscale)
    {

        var localmatrix = this.GetStiffnesMatrixLocal(loadcase, framebendingscale);

        return this.ConvertStifnessLocalToGlobal(localmatrix);


    }

    /// <summary>
    /// Only slots 0, 1, 6 and 7 carry stiffness, and the membrane part stays zero. The bending
    /// scale therefore scales the whole result, and a scale of 0 returns an all-zero matrix.
    /// </summary>
    public override Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase, float bendingsale = 1f)
    {
        var axial = new Matrix(12, 12, "axial");
        var db = this.Material.Et * this.Kesit.PlateA;
        var dbs = this.Material.Et * this.Kesit.PlateA;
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

        var rn = this.GetTransformationMatrixglobalToLocal();
       return this.ConvertStifnessLocalToGlobal(localmatrix, rn);

    }


    [Obsolete("Getresult kullan daha optimize bunu kullanma.")]
    public override Vector CalculateForces(LoadCase loadcase)
    {
        var result = new Vector(this.GetDisplacementIndex().Length); // Element includes 3 nodes. //normalde lasif siniflar vektorle degil ayri tutulmali
        this.GetDisplacement(loadcase, result);


        // The local matrix is used on purpose, so the recovered forces come out in element axes.
        var km = this.GetStiffnesMatrixLocal(loadcase);
        var forces = km * result;
        /* Shell elementi
         nokta adi n1,n2,n3
         her node icin degerler (sirasiyla)
            0. nokta N11            N1          N_normal
            1. nokta N22            N2          -
            2. nokta N12            Nxy         shear-membrane
            3. nokta MB4            M1          movement
            4. nokta M25            M2          -
            5. nokta M126           M12         twist 
            6. nokta V237
            7. nokta V238
         */

        var scale = 1.0 / this.Kesit.PlateA;

        var n1 = new Vector(8, "P");
        var n2 = new Vector(8, "P");
        var n3 = new Vector(8, "P");

        // Each node takes a block of 8 force values, sign-flipped and divided by PlateA to give
        // per-unit values. PlateA = 0 gives infinities.
        n1.Data = forces.Data.Skip(00).Take(8).Select(x => -x * scale).ToArray();
        n2.Data = forces.Data.Skip(08).Take(8).Select(x => -x * scale).ToArray();
        n3.Data = forces.Data.Skip(16).Take(8).Select(x => -x * scale).ToArray();

        // The output is sized NodeCount * OrderLength and split into 3 equal parts, one per node,
        // in node order.
        var vec = new Vector(this.NodeCount * forces.OrderLength, "V3");

        var par = vec.Split(3);
        n1.CopyTo(par[0], 0);
        n2.CopyTo(par[1], 0);
        n3.CopyTo(par[2], 0);

        return vec;
    }

    /// <summary>
    /// Load magnitude is PlateA * NonStructuralRho / 7850 * scale, given in global axes. A scale of
    /// 0 yields a zero body force.
    /// </summary>
    public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
    {
        var g = pattern.GravityDirection;
        var gx = this.Node1.GlobalLocation[0,0];
        var gy = this.Node2.GlobalLocation[0,0];
        var gz = this.Node3.GlobalLocation[0,0];


        var forcevector = (this.Kesit.PlateA) *
                          (this.Material.NonStructuralRho / 7850) * new Vector3(gx, gy, gz) *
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
