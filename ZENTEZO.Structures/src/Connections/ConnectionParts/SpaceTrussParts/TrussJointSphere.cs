using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
namespace ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts
{
    /// <summary>
    /// Uzay kafes projeleri için tasarlanmış uns bağlantı elemanı
    /// pabucu geometrisi gok olarak bağlatılıyor. elemanin bu elemana oturacağı varsayılıyor geometri o şekilde düzenleniyor
    /// </summary>
    public partial class TrussJointSphere : Part
    {
        internal TrussJointSphere()
        {
        }

        /// <summary>
        /// Half chord length where a line through the centre, shifted cutd along Y, meets the
        /// sphere. Example: D = 10 and shifted distance from centre 3 gives sqrt(25 - 9) = 4.
        /// </summary>
        public double Calcultedistanceforcutd( double cutd)
        {
            var center = Center;

            var centerline = center + Vector3d.YAxis * cutd;

            // Distance is measured from the sphere centre.
            var centerxpoint = centerline.DistanceTo(center);

            var r  = D / 2;

            var x = Math.Pow(r, 2) - Math.Pow(centerxpoint, 2);

            // Abs keeps Sqrt from returning NaN when the point lies outside the sphere; the result
            // is then the overshoot length rather than a chord.
            return Math.Sqrt(Math.Abs(x));

        }

        public TrussJointSphere(Frame[] beams)
        {
        }


        public Vector3d Center
        {
            get
            {
                // All top outline points of the attached parts feed the fit; with no parts the
                // list is empty.
                IEnumerable<P3d> targetpts = from x in UsingParts
                                             from y in x.Top.PolyLine().Points
                                             select y;
                
                Arc3dTool a2 = new Arc3dTool(targetpts.ToList());
                
                // The node centre is the centre of the arc fitted through those points, so it
                // moves with the parts.
                return a2.Center;        
            }
        }


        public float D { get;set; }


        protected override void CreateInner()
        {

        }

        protected override void UpdateInner()
        {

            setup();
        }


        void setup()
        {
            // D becomes the mean Z of the part faces. Average throws when there are no faces.
            D = UsingPartsFaces.Average(_ => _.Z);
        }


        public PlaneD[] GetCuts()
        {

            return null;
        }



        protected override ZENTEZO.SolidL.SolidBrep[] GetBrepSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
        {
            assingautoparentobject = true;




            return null;
        }

        protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
        {

            assingautoparentobject = true;


            return null;
        }

        public override void CreateEntity()
        {
        }

        public override SurfaceEntity[] CreateIndivudualEntity()
        {
            // The out flag is discarded; only the solids are used for graphics.
            SolidBrep[] brp = GetBrepSolidInner(DrawingSolidOption.brep, out _);



            List<SurfaceEntity> entts = new List<SurfaceEntity>();
            // A null brep gives an empty array, never null.
            if (brp == null)
                return entts.ToArray();

            // Each brep solid is drawn as one surface entity.
            foreach (var solid in brp)
            {
                entts.Add(SurfaceEntity.CreateBrepSolidEntity(solid));
            }
            return entts.ToArray();
        }
    }
}
