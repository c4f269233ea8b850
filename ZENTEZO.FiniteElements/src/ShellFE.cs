/*
 * Base for shell finite elements. It caches node positions, builds result objects and keeps the
 * element's loads. It also works out nodal forces in local axes and load vectors in global axes.
 * CalculateStatedScale reads the state attached to a load case and, for cracked states, derives
 * in-plane, in-plane shear and plate-bending scale factors. The ground-pressure helpers look up a
 * self-weight case through the parent's load manager and compute principal values from stress
 * components.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Springs;
using ZENTEZO.FiniteElements.Loads.ShellLoads;

namespace ZENTEZO.FiniteElements
{
    public abstract partial class ShellFE : FiniteElement
    {
        /// <summary>
        /// Runs once, before ShellFE is first used, setting noderescount to 12.
        /// </summary>
        static ShellFE()
        {
            noderescount = 12;
        }

        public static void CalculateStatedScale(ShellFE element, LoadCaseBase loadcase,
          out double planeinscale,out double planeinshearscale, out double platebendingscale)
        {
            // All three scales start at 0. They stay 0 for a case that is not a LoadCase, a case
            // without a state, or the Normal state.
            planeinscale = 0f;
            planeinshearscale = 0f;
            platebendingscale = 0f;
            if (loadcase is LoadCase)
            {
                var lcase = loadcase as LoadCase;

                if (lcase == null)
                    return;
                if (lcase.ContainingFeaState == null)
                    return;
                var state = lcase.ContainingFeaState;
                switch (state.State)
                {
                    case LoadStateTipi.Normal:
                        break;
                    case LoadStateTipi.Cracked:
                    case LoadStateTipi.Cracked_Long_Time:
                        // Only the first entry of OriginalStates is used, so that list must hold
                        // at least one entry.
                        var diccracked = state.OriginalStates[0];
                        var v11 = diccracked.m1;
                        var v12 = diccracked.m2;
                        var v22 = diccracked.m3;
                        var v1 = diccracked.v1;
                        var v2 = diccracked.v2;
                        // When all three terms are below 0.1, every scale is set to 1. For
                        // Cracked_Long_Time this is the only way to get a non-zero result.
                        if (v11 < 0.1 && v22 < 0.1 && v12 < 0.1)
                        {
                            platebendingscale = 1;
                            planeinscale = 1;
                            planeinshearscale = 1;
                        }
                        // Only the plain Cracked state reaches the control-type switch; Yalın and
                        // Donatı_Acilari leave the scales as set above.
                        if (state.State == LoadStateTipi.Cracked)
                        {
                            switch (state.GerilmeKontrolTipi)
                            {
                                case GerilmeKontrolTipi.Yalın:
                                    break;
                                case GerilmeKontrolTipi.Aci:
                                    // Each node's vector is moved into that node's coupled frame
                                    // with the element triad before use.
                                    List<Vector> r1 = new List<Vector>(element.SonHaliElementVectorR());

                                    for (int i = 0; i < element.Nodes.Length; i++)
                                    {
                                        var nodevector = r1[i];
                                        element.Nodes[i].TransformToCouple(element.matTriad, ref nodevector);
                                        r1[i] = nodevector;

                                    }


                                    Vector[] newr = r1.ToArray();
                                    // Only the first four vectors are turned to global direction,
                                    // using their first three components, so this path needs at
                                    // least four of them.
                                    for (int i = 0; i < 4; i++)
                                    {
                                        var glbal = ShellLoad.ToGlobalDirection(new Vector(newr[i][0], newr[i][1], newr[i][2]), element.matTriad);
                                        newr[i] = new Vector(glbal[0], glbal[1], glbal[2]);
                                    }

                                    var resultm = element.DortGenSekilMomentBul(newr);
                                    Vector v1new =
                                        ShellLoad.ToGlobalDirection(new Vector(v1.X, v1.Y, 0), element.matTriad);
                                    Vector v2new =
                                       ShellLoad.ToGlobalDirection(new Vector(v2.X, v2.Y, 0), element.matTriad);
                                    // Reciprocals of the three terms. For example, v11=2, v22=4
                                    // and v12=0.5 give 0.5, 0.25 and 2.
                                    Vector momentD = new Vector(1 / v11, 1 / v22, 1 / v12);
                                    Matrix D=new Matrix(momentD[0],momentD[2],0,  momentD[1]);

                                    //hesaplama burada
                                    if (v11 < 0.1 && v22 < 0.1 && v12 < 0.1)
                                    {
                                        planeinscale = 1;
                                        planeinshearscale = 1;
                                        break;
                                    }

                                    // a and b hold the X and Y parts of the two global directions.
                                    // The dot product of D times each vector with itself gives the
                                    // value along that direction.
                                    Matrix a = new Matrix(2, 1);
                                    a[0, 0] = v1new.X;
                                    a[1, 0] = v1new.Y;
                                    Matrix b = new Matrix(2, 1);
                                    b[0, 0] = v2new.X;
                                    b[1, 0] = v2new.Y;
                                    

                                    var v11new = Vector.DotProduct(D * a, a);
                                    var v22new = Vector.DotProduct(D * b, b);
                                    // The larger directional value is divided by the larger
                                    // reciprocal. With v11=2 and v22=4, the denominator is
                                    // max(0.5, 0.25) = 0.5.
                                    planeinscale = Math.Max(v11new, v22new)/Math.Max(1/v11,1/v22);
                                    // Shear term. With v12=0.5 and resultm[1]=-2.5, this gives
                                    // (1/0.5)/(2.5-0.5) = 2/2 = 1.
                                    planeinshearscale = (1/v12)/(-resultm[1] - v12);
                                    // The magnitude is capped at 100, keeping the sign.
                                    planeinshearscale = Math.Abs(planeinshearscale) < 100 ? planeinshearscale : Math.Sign(planeinshearscale) * 100;

                                    break;
                                case GerilmeKontrolTipi.Donatı_Acilari:
                                    break;
                            }
                        }
                        break;
                    default:
                        // Any state other than Normal, Cracked and Cracked_Long_Time ends here.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public ShellResult GetResults()
        {
            // A Shell3FE gets a Shell3Result; every other shell gets a Shell4Result.
            return this is Shell3FE ? new Shell3Result(this) : (ShellResult)new Shell4Result(this);
        }
        public ShellFE()
        {
        }


        public ShellFE(IPhysicalElement fizikseleleman, MaterialFE malzeme)
        {
            this.Malzeme = malzeme;
            // Copies the physical element's node coordinates into points, which GetPoints then
            // returns without rebuilding.
            points = fizikseleleman.Nodes.Select(x => new Vector3d(x.X, x.Y, x.Z)).ToArray();
        }



        #region methodlar


        public double GetArea()
        {

            // Returns the largest distance between any two nodes, checking every ordered pair,
            // including each node with itself. For a unit square this is the diagonal, about
            // 1.414.
            return (from item1 in this.Nodes
                    from item2 in this.Nodes
                    select item1.Position.Distance(item2.Position)).Max();
        }

        public Vector3d[] GetPoints()
        {
            // points is built from the current nodes only when it is null or empty; after that,
            // later calls return the same array.
            if (points == null || points.Length == 0)
            {
                points = this.Nodes.Select(x => new Vector3d(x.X, x.Y, x.Z)).ToArray();
            }
            return points;

        }


        #endregion

        #region loadmethod
        
        public override void AddLoad(params Load[] loads)
        {
            if (SomeLoads == null)
            {
                // On first use all given loads are kept.
                SomeLoads = loads.ToArray();
            }
            else
            {
                // Works on a list copy; SomeLoads is replaced with the new array at the end.
                List<Load> loadlist = SomeLoads.Cast<Load>().ToList();
                
                // If any new surface load has the same case as an existing one, the old surface
                // load is removed and only the first new load is kept.
                if(loads.OfType<ShellLoad>().Any(load =>
                loadlist.OfType<ShellLoad>().Any(load1 => load1.LoadPattern == load.LoadPattern)))
                {
                    // The search uses the case of loads[0]. If no old surface load matches it,
                    // nothing is removed, yet loads is still cut to its first entry.
                    var oldcase = loadlist.OfType<ShellLoad>().FirstOrDefault(x => {
                        return ((Load)x).LoadPattern==loads[0].LoadPattern;
                    });
                    if(oldcase != null)
                    {
                        // The old load's ASDShellLoad is taken off the element before the load
                        // itself leaves the list.
                        this.RemoveSurfaceLoad((oldcase as ShellLoad).ASDShellLoad);
                        loadlist.Remove(oldcase);
                    }
                    loads = new Load[] { loads[0] };
                }
                    

                loadlist.AddRange(loads);
                SomeLoads = loadlist.ToArray();

            }
        }
        
        /// <summary>
        /// Nodal forces of the element for the given case, in its own axes, six a node (forces N,
        /// moments N·m, in node order): its local stiffness times its local displacements, less its
        /// loads' share.
        /// </summary>
        public virtual Vector CalculateForces(LoadCase loadcase)
        {
            // Global-to-local transformation sized for NodeCount nodes. It is applied to the
            // global displacement vector before the multiplication by the local stiffness.
            var t = Axis.T_Global_to_Local(NodeCount);
            var forces = GetStiffnesMatrixLocal(loadcase) * (t * GetDisplacement(loadcase));
            // Only static cases subtract their load share; for any other case type the result is
            // stiffness times displacement alone.
            if (loadcase is LoadCaseStatic statics)
            {
                var load = t * CalculateLoadGlobal(statics);
                for (int i = 0; i < DOFsNumber; i++) forces[i] -= load[i];
            }
            // The result is also stored in ElementVectorR, replacing the vector from any earlier
            // call.
            return ElementVectorR = forces;
        }

        /// <summary>
        /// The shell's loads of the case as node forces in global axes: each body force (per unit
        /// area) shared equally by its nodes.
        /// </summary>
        public override Vector CalculateLoadGlobal(LoadCaseStatic loadcase)
        {
            var load = new Vector(DOFsNumber);
            // A null SomeLoads gives no loads, and the result is then a zero vector of DOFsNumber
            // entries.
            foreach (var body in SomeLoads?.OfType<LoadBodyForce>().Where(l => l.LoadPattern == loadcase) ?? Enumerable.Empty<LoadBodyForce>())
            {
                // A local-axes vector is rebuilt in global axes by weighting axis1, axis2 and
                // axis3 with its x, y and z parts.
                var f = body.Csys == Csys.Global ? body.Vector : Axis.axis1 * body.Vector.x + Axis.axis2 * body.Vector.y + Axis.axis3 * body.Vector.z;
                for (int i = 0; i < NodeCount; i++)
                {
                    // Only the three translational slots of each node get load; the rotational
                    // slots stay zero. For example, f.z=-10 on Area 2 with 4 nodes adds -5 at each
                    // node's z slot.
                    load[6 * i] += f.x * Area / NodeCount;
                    load[6 * i + 1] += f.y * Area / NodeCount;
                    load[6 * i + 2] += f.z * Area / NodeCount;
                }
            }
            return load;
        }

        public override void AddSprings(params Spring[] springs)
        {
            // Delegates to the base, with no shell-specific handling.
            base.AddSprings(springs);
            
            
        }
       
        

        
        public override void RemoveSprings(params Spring[] springs)
        {
            base.RemoveSprings(springs);
        }

       

        #region zemin gerilmesi

        public Vector CalculateZeminGerilmesi(LoadCase loadcase)
        {

            // Any non-self-weight case is paired with the first self-weight case found in the
            // parent model's load manager.
            if (loadcase.CaseType != LoadCaseType.SelfWeight)
            {
                var loadcaseselfweight = this.Parent.LoadManager.GetLoadCase(LoadCaseType.SelfWeight);

                // With no self-weight case, a fixed four-entry vector is returned instead of a
                // computed one.
                if (loadcaseselfweight == null || loadcaseselfweight.Length == 0)
                    return new Vector(1e9f, -1, 0, 0);
                else
                {
                    return CalculateZeminGerilmesi(loadcase, loadcaseselfweight[0]);
                }

            }
            // A self-weight case is passed as both arguments.
            return this.CalculateZeminGerilmesi(loadcase, loadcase);
        }









        public static double[] CalculateMaxMin(double S11, double S22, double S12)
        {
            // Principal values of a plane stress state: the centre (S11+S22)/2 plus and minus the
            // radius sqrt(((S11-S22)/2)^2+S12^2), so S1 ≥ S2. For example, 3, 1, 0 gives 3 and 1;
            // 0, 0, 2 gives 2 and -2.
            double S1 = ((S11 + S22) / 2)
                                 + Math.Sqrt((((S11 - S22) / 2) * ((S11 - S22) / 2)) + (S12 * S12));
            double S2 = ((S11 + S22) / 2) -
                        Math.Sqrt((((S11 - S22) / 2) * ((S11 - S22) / 2)) + (S12 * S12));

            return new[] { S1, S2 };
        }
        #endregion


        #endregion




    }
}
