/*
 * A SurfaceShape is either given its shells (usershell), meshed into shells from its section, or,
 * with no section, made to collect the frames under it. Loads added to it are always kept in
 * Loads. For a surface with shells they also become body forces on each shell. CreateMesh fills
 * Meshes or SurfaceFrames, and ClearMesh empties both. The class also gives a self-weight load, a
 * center point, a load plane and merged mesh points.
 */
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.ShapeLoad;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Springs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.ShellLoads;

namespace ZENTEZO.FiniteElements.Shapes
{
    /// <summary>
    /// Yüzey Şekilleri
    /// </summary>
    public partial class SurfaceShape : Shape
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SurfaceShape() : base() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceShape(IPhysicalElement fizikseleleman,bool yükkatarımuyarısıversinmi=true) : base(fizikseleleman)
        {
         


        }

       
        /// <summary>
        /// Filled by CollectSurfaceFrames for a surface without a section and set to null by
        /// ClearMesh.
        /// </summary>
        public FrameGroup[] SurfaceFrames { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Load CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
        {
            // A surface without a material and a section (a sheeting's load shape) has no weight
            // here.
            var mat = (this.PhysicalElement as IHaveMaterial)?.Material;
            var a = (this.PhysicalElement as ISectionElement)?.Section;
            // Null means no self-weight load, so callers must accept a null result.
            if (mat == null || a == null) return null;
            var loadname = a.isim + $" KabukSelfWeigtLoad X (1,0,0)*{mat.BirimHacimAgırlık}";

           // Load per area is thickness (m) times unit weight (N/m³), in kN/m² as the code loads'
           // surface loads. Example: 0.2 × 25000 = 5000 N/m², 5 kN/m².
           return new SurfaceLoad(pattern, (float)(a.h_membrane * mat.BirimHacimAgırlık * scale / 1000), LoadAddType.SelfWeight, YayılıLoadDirection.Gravity);
            
        }
        public float BirimAlanAgırlıgı { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vector3d CalculateCenter()
        {
            var ring = BoundPoints;

            return Vector3d.CenterPoint(ring);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddLoad(params Load[] loads)
        {
            this.Loads.AddRange(loads);
            // A meshed shell (or one given its shells, usershell) takes the loads at once (before
            // its mesh, AssignLoad puts them on); a surface without a section (sheeting) keeps them
            // for its frames (DistributeLoadsToFrames).
            if (usershell != null || (this.PhysicalElement as ISectionElement)?.Section != null)
                assingloadtoshell(loads);
        }
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateMesh()
        {
            // A surface given its shells (a floor's, usershell) is meshed already; one without a
            // section (roof or wall sheeting) is no shell: it only carries loads to the frames
            // under it.
            if (usershell != null)
                return;
            // A surface without a section gets no mesh. It only collects its frames.
            if ((PhysicalElement as ISectionElement)?.Section == null)
            {
                CollectSurfaceFrames();
                return;
            }
            ShellFE[] mesh = Mesher.MeshShell(this);
      

            // An empty mesh stops preparation with an exception instead of leaving a shell surface
            // with no elements.
            if (mesh.Length == 0) throw new Exception( ("Kabuk için herhangi bir mesh üretildi"));
            foreach (var j in mesh)
            {
                // Every shell takes the shape's PhysicalElement, so all of them share its section
                // and material.
                j.PhysicalElement = PhysicalElement;
            }
            // After these three steps, Meshes refers to the mesher's own array.
            this.Meshes = new ShellFE[mesh.Length];
            Meshes = mesh;
           for (int i = 0; i < mesh.Length; i++) this.Meshes[i] = mesh[i];
        }
       
        /// <summary>
        /// This section assign surface loads to shell elements: each surface load (uniform, or
        /// over a zone's points, varying) as the force per area it puts on each shell of the mesh
        /// (LoadDistributer.ForceOnShell), in its own direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void assingloadtoshell(IEnumerable<Load> loads)
        {
            // Only SurfaceLoad and YayılıGroupLoad layers from each load's GetInlayers are spread.
            // Other layers stay in Loads only.
            foreach (var item in loads.SelectMany(l => l.GetInlayers).Where(l => l is SurfaceLoad || l is YayılıGroupLoad))
            {
                var main = AsGroupLoad(item);
                // The given shells are used when there are any, otherwise the mesh. An empty
                // Meshes puts the load on no shell.
                foreach (var shl in usershell?.GroupElements.Cast<ShellFE>() ?? Meshes)
                {
                    var force = LoadDistributer.ForceOnShell(main, BoundPoints, shl.Nodes.Select(n => n.Position).ToArray());
                    // Example: a force of 10 on a shell of area 2 gives a vector of 5 per unit
                    // area. A force whose Length is 0 adds nothing.
                    if (force.Length > 0)
                        shl.AddLoad(new LoadBodyForce { Element = shl, LoadPattern = item.LoadPattern, LoadAddType = item.LoadAddType, Vector = force * (1 / shl.Area), Csys = Csys.Global });
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void assingloadtoframes()
        {
            // This throws when no frames have been collected, that is before CreateMesh on a
            // surface without a section, or after ClearMesh.
            if (this.SurfaceFrames == null) throw new InvalidOperationException("Group for the shape is not defined");
            // Only the YayılıGroupLoad entries of Loads are passed on.
            this.SurfaceFrames.AssignLateralLoadToWheel(this.Loads.Where(t => t is YayılıGroupLoad).Cast<YayılıGroupLoad>().ToArray());
        }
        public LoadCreationMode LoadDistrubutionMode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = LoadCreationMode.General;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void distributeyayılıload(YayılıGroupLoad load)
        {
            var plane = this.BestFitPlane;
            int loadlayercount = load.GetInlayers.Length;
            // Every shell of the mesh gets a constant area load in Z for the load's pattern.
            foreach (var item in Meshes)
            {
                item.AddLoad(new ShellAreaLoadConstant(load.LoadPattern, LoadAddType.Distrubuted) { Direction = YayılıLoadDirection.Z });

            }
            // The outer loop gives one direction per frame, and the inner loop adds a load in that
            // direction to every frame. With three frames, each frame receives three group loads.
            foreach (var item in this.SurfaceFrames.Select(t => this.finddirectionand_projectionscale(t, -plane.Normal, out var dfsaddfas)))
            {
                foreach (var h in this.SurfaceFrames)
                {
                    h.AddLoad(new YayılıGroupLoad(load.LoadPattern, load.LoadAddType) { Direction = item, Points = load.Points, Loads = load.Loads });
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private YayılıLoadDirection finddirectionand_projectionscale(FrameGroup frame, Vector3d dir, out double scale)
        {
            // Only the first element's first two nodes are used, so the group is taken as lying
            // along its first element.
            var point0 = frame.FirstElement.Nodes[0].Position;
            var point1 = frame.FirstElement.Nodes[1].Position;
            // Direction cosines of the frame: the unit vector from its start to its end.
            var dircos = (point1 - point0).Normalize();
            // This matrix's determinant is dir.Z × 10^6, so it can be inverted only when dir has a
            // Z component.
            var matris = new double[,]
              {
                {dir.X,dir.Y,dir.Z },
                {1000,0,0 },
                {0,1000,0 },
              };
            var ters = MathNet.Numerics.LinearAlgebra.Matrix<double>.Build.DenseOfArray(matris).Inverse().ToArray();
            // The three rows of the inverse. Each is used below for one axis step.
            var sonuc1 = new double[] { ters[0, 0] * 1, ters[0, 1] * 1, ters[0, 2] * 1 };
            var sonuc2 = new double[] { ters[1, 0] * 1, ters[1, 1] * 1, ters[1, 2] * 1 };
            var sonuc3 = new double[] { ters[2, 0], ters[2, 1], ters[2, 2] };




            var point00 = point0;
           
                // The first step moves along the frame by the projection divided by dircos.X.
                var carpan = dircos.X;

                point00 += (projectionX(sonuc1, point0.ToArray())[0] / carpan) * dircos;
                var carpan1 = Vector3d.DotPrduct(interiorface(frame), point00 - point0);


            double sonuc5 = 0;
            // The next axis is tried only when the offset so far is within 0.01 of perpendicular
            // to interiorface(frame). sonuc5 records the stage that ended it: 1, 2 or 3, or 0 when
            // none did.
            if (Math.Abs(carpan1 - 0) < 0.01)
            {
                carpan = dircos.Y;

                point00 += (projectionX(sonuc2, point0.ToArray())[0] / carpan) * dircos;
                var carpan2 = Vector3d.DotPrduct(interiorface(frame), point00 - point0);

                if (Math.Abs(carpan2 - 0) < 0.01)
                {
                    carpan = dircos.Z;

                    point00 += (projectionX(sonuc3, point0.ToArray())[0] / carpan) * dircos;
                    var carpan3 = Vector3d.DotPrduct(interiorface(frame), point00 - point0);
                    if (Math.Abs(carpan3 - 0) < 0.01)
                    {
                        sonuc5 = 0;
                        scale = 1;
                       
                    }
                    else sonuc5 = 3;

                }
                else sonuc5 = 2;

            }
            else sonuc5 = 1;


            // scale is set to the length of dir on every path. Example: a unit normal gives 1, so
            // the offset is used as it is to find the direction.
            scale = ((Vector3d)(dir.ToArray())).Length;
            var newdir = LoadDirectionHelper.FromDirectionVector((point00 - point0)/ scale);
            return newdir;


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double calculateangle(Vector3d planenormal)
        {
           

            var ref1 = Vector3d.UnitZVector;
            var ref2 = Vector3d.UnitYVector;
            var cross1 = Vector3d.CrossProduct(ref2, ref1);
            var ref3 = Vector3d.UnitXVector;

            var dot1 = Vector3d.DotPrduct(ref3, cross1);
            var cross2 = Vector3d.CrossProduct(ref1, ref2);
            var dot2 = Vector3d.DotPrduct(ref3, cross2);
            var dot33 = Vector3d.DotPrduct(ref1, ref2);

            // This test uses only fixed axes, not planenormal.
            if (System.Math.Abs(dot1 - 0) < 0.0001 && System.Math.Abs(dot2 - 0) < 0.0001 && System.Math.Abs(dot33 - 0) < 0.0001)
            {
                double val2 = 0;
                return val2;
            }

            double val3 = -0.0662;
            var ref4 = Vector3d.DotPrduct(planenormal, ref1);
            // planenormal affects the result only through the sign of its Y component: when it is
            // negative, val3 becomes 360 - (-0.0662) = 360.0662.
            if (Vector3d.DotPrduct(planenormal, ref2) < 0) val3 = 360 - val3;
            return val3;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void ClearMesh()
        {
            // After this, assingloadtoframes throws until CreateMesh collects the frames again.
            this.SurfaceFrames = null;
            Meshes = new ShellFE[0];
        }
        /// <summary>
        /// All four flags default to true, so a new surface is returned by both GetSnowLoadSurface
        /// and GetWindLoadSurface.
        /// </summary>
        public bool AutomaticDetectionSnow { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = true;
        public bool ContainSnowLoad { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = true;
        public bool AutomaticDetectionWind { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = true;
        public bool ContainWindLoad { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = true;

        /// <summary>
        /// A new plane through the first three bound points is built on each read. It needs at
        /// least three points.
        /// </summary>
        public PlaneD LoadSurface { [MethodImpl(MethodImplOptions.NoInlining)] get => new PlaneD(BoundPoints[0], BoundPoints[1], BoundPoints[2]); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetMeshInfo(out Vector3d[] points,out int[] triangleindex)
        {
            List<Vector3d> points2 = new List<Vector3d>();
            List<int> dizin = new List<int>();
            foreach (var item in Meshes)
            {
                foreach (var item2 in item.GetPoints())
                {
                    // Points closer than 0.001 count as one. Example: two three-point shells that
                    // share two points give 4 points and 6 indices. The search is linear for each
                    // point.
                    int found = points2.FindIndex(t => (t - item2).Length < 0.001);
                    if (found < 0)
                    {
                        points2.Add(item2);
                        found = points2.Count - 1;
                    }
                    dizin.Add(found);
                }
            }
            points = points2.ToArray();
            triangleindex = dizin.ToArray();
        }
    }
}
