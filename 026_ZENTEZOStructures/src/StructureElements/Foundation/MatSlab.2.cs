using System;
using System.Linq;
using System.Numerics;
using System.Windows;
using Drawing;
using Drawing.Entities;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// Foundation mat slab as a surface element. It also serves as an anchor host, a finite-element
    /// surface and a rebar parent.
    /// </summary>
    public partial class MatSlab : SurfaceElement, IFoundation, IAncharableObject, FeSurfaceElement, IRebarParent
    {


        internal MatSlapConcreteInfo concreteinfo;


        private float thickness;
        internal float? connectivitythicknes;

        private void ApplyOption(bool value)
        {

        }

        private Drawing.Entities.Entity CreateDrawingEntity()
        {
            Drawing.Entities.Entity list = new Drawing.Entities.Entity();
            // When AreaBetween80p is below AreaBetween20p, the vertex order is reversed and
            // written back into bound itself, so later users of bound see the new order too.
            if (bound.AreaBetween80p() < bound.AreaBetween20p())
            {
                bound.Verticess = bound.Vertices.Reverse().ToArray();

            }
            // Only a convex bound gets a filled mesh. Its normal is fixed to +Z whatever the
            // vertex order.
            if (bound.IsConvex())
            {
                Drawing.Mesh sec = bound.Mesh();
                sec.Normal = Vector3d.VectorZ;

                list.AddChild(sec);
            }

            // item6 holds the gray outline and the label looked up by key. It reaches the result
            // only through item5 below.
            Drawing.Entities.Entity item5 = new Drawing.Entities.Entity();
            Drawing.Entities.Entity item6 = new Drawing.Entities.Entity();
            item6.AddChild(bound.CreatePolygon2().OperateVertexColor(Color.Gray));
            item6.AddChild(StructHelper.SetContext(this, new SpotText(new string[1] { Functions.GetString("TemelDosemesi", false) }, new Vector3f(0f, 0f, 0f))));


            StructHelper.SetContext(this, list);

            MatSlab[] cuttetSlaps = CuttetSlaps;
            // Cut state is matched by ObjectId, not by reference. A null CuttetSlaps counts as not
            // cut.
            bool iscutted = cuttetSlaps != null && ZentezoProgram.SelectedStructureElement.Any(t => cuttetSlaps.Any(cst => cst.ObjectId == t.ObjectId));
            // When any slab it was cut into is selected, item5 is returned empty.
            if (iscutted == false)
            {
                list.AddChild(GetCarbonEntity(true));
                item5.AddChild(item6);
            }

            return item5;
        }

        MaterialBase FeSurfaceElement.MaterialYapı => null;

        FrameConcreteMaterial material;

        /// <summary>
        /// Not serialized with the slab.
        /// </summary>
        [NonSerialized]
        object foundabarinfo;

        MatSlab[] abr;
    }
}
