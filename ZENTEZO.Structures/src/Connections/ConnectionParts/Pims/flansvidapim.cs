/*
 * A child part of an iskeleflansvida: it keeps a reference to the iskeleflansvida that builds it
 * and sits inside the Pim that iskeleflansvida creates, taking part in the model through Part and
 * IContainModel.
 */
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Models;
using System.Windows.Media.TextFormatting;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Pims
{
    public class flansvidapim : Part,IContainModel
    {
        //Base Parts
        
        iskeleflansvida vida;
        //Constructors

        public  flansvidapim(iskeleflansvida vida) 
        {
            // The reference is stored as given; CreateInner in iskeleflansvida passes itself here,
            // which ties this part to the iskeleflansvida that made it.
            this.vida=vida;
        }

        //Public Methods

        internal override  ConnectionElement[] GetDependedElements() { return null; }

        public Structures.Models.Model GetModel()
        {
            return null;
        }

        public override SurfaceEntity[] CreateIndivudualEntity()
        { return null; }
        
        //Inner Methods
        
        protected override void CreateInner()
        {
        }
        /// <summary>
        /// Both out vectors must be assigned before returning, as C# requires of out parameters.
        /// </summary>
        Graphics.Vector3d calculatepos(out Graphics.Vector3d v1, out Graphics.Vector3d v2)
        {
            v1 = default;
            v2 = default;
            return default;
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
