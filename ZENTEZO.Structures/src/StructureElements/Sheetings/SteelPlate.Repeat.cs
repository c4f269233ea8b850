/*
 * Defines the steel plate as a shape element that reports itself as sheeting. A plate is built
 * from floor nodes, with or without a section. Its normal comes from the plane of its first wire.
 * It copies itself by taking the source's properties and then moving every wire and the normal by
 * the copy's transformation. A texture is loaded once, when the type is first used.
 */
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.StructureElements.Walls;
using System.Linq;
using System.Windows.Media.Media3D;

using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Design;
using ZENTEZO.SolidL;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    public class SteelPlate : ShapeElementBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateSampleElement()
        { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SteelPlate()
        {
           
            // The texture is assigned in the static constructor, so it is a static field: every
            // plate shares this one object.
            platetexture = new EntitiyTexture2d(Resources.steelplatetexture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelPlate() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelPlate(Vector3d[] floornodes) : base(floornodes)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelPlate(Vector3d[] floornodes, SheetingSection sec) : base(floornodes)
        {
            Section = sec;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Solid CreateConnectivityBoundSolidInner(double solidofset)
        {
            return null;
        }
      
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntity()
        {
            
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double GetThickness()
        {     
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector3d CalculateNormal()
        {
            // With no outline the normal is a zero vector, so an empty plate never asks for the
            // plane of an empty point list.
            return Wires.Count==0? new Vector3d():Wires[0].CalculatePlane().Normal;

        }

        public override ElementType ElementType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ElementType.SHEETING;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ICopyObject CreateCopy(CopyData data)
        {
            var copy = new SteelPlate();
            // The copy takes this plate's outline and properties first, so the transformation on
            // the next line moves the copied wires.
            copy.CopyFrom(this);
            copy.Wires.ForEach(w => w.TransForm(data));
            // The normal is mapped from this plate's Normal through the copy data's normal
            // transform rather than recalculated from the moved wires, so it stays consistent with
            // the source's normal.
            copy.Normal = data.TransformNormal(Normal);
            // The copy is returned unattached; callers such as NewDublicate set its structure.
            return copy;
        }
         


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DisconnectElementInner()
        {
          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetObjectStringInfo(bool issimple)
        {
            return null;
        }
    }
}
