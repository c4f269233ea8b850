/*
 * A part that takes two frames and, when created, builds a Pim over them that holds a
 * flansvidapim, then adds that Pim as its own child; LConic and D are kept as plain values.
 */
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;
using System.Windows.Media.TextFormatting;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Pims
{
    public class iskeleflansvida : Part, IContainModel
    {
        /// <summary>
        /// The first frame becomes the Pim's main frame and the second becomes its only other
        /// frame.
        /// </summary>
        Frame frame, otherframe;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public iskeleflansvida(Frame beam, Frame otherbeam)
        {
            this.frame = beam;
            this.otherframe = otherbeam;
        }

        public ZENTEZO.Structures.Models.Model GetModel()
        {
            return null;
        }

        float lconic;
        /// <summary>
        /// The setter stores any float as given, with no range check; D behaves the same way.
        /// </summary>
        public float LConic { get { return lconic; }set { lconic = value; } }

        float d;

        public float D { get { return d; } set { d = value; } }
        public override SurfaceEntity[] CreateIndivudualEntity()
        {
            return null;
        }



        protected override void CreateInner()
        {
            
            // The flansvidapim is added to the pim before pim.Create runs, so it is already a
            // child of the pim when the pim is created; only then is the pim added to this part.
            Pim pim = new Pim(frame, new Frame[] { otherframe });
            pim.Add(new flansvidapim(this), false);
            pim.Create(true);
            Add(pim, true);
            
        }

        public void calculatepos(out Graphics.Vector3d frameside, out Graphics.Vector3d otherside)
        {
            frameside = default;
            otherside = default;
        }

        public ZENTEZO.SolidL.Solid GetSolid(Structures.Models.ModelSolidOption option)
        {
            return null;
        }

        protected override ZENTEZO.SolidL.Solid[] GetTechDrawingSolidInner(Structures.Namings.DrawingSolidOption drawoption, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            return null;
            

        }

        public override void CreateEntity()
        {
        }
    }
}
