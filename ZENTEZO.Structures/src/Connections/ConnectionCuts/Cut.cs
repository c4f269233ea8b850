/*
 * Defines the abstract Cut connector and its defaults: no cut frames, no bound elements, null cut
 * entities, and nothing to do on unload. CutSolid extends Cut for cuts that have a solid shape.
 * Each subclass must supply that shape and register itself with the elements it connects. CutSolid
 * also gives an empty brep array by default and reports every frame as enabled for graphic points.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Graphics;
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public abstract partial class CutSolid : Cut
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            // Gives true for any frame, including null.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
        {
            // Gives an empty array, never null, whatever the option.
            return new SolidBrep[] { };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CutSolid() : base()
        {

        }

        internal abstract override void AddCutToConnectedElements();

        public abstract SolidCutShape GetSolidCutShape();
     
    }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract partial class Cut : Connectors.Connector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            try
            {
                // The text is "CutType : " followed by the full runtime type name. If that throws,
                // the declaring type, method name and message are written to the console, and the
                // base ToString is returned.
                return "CutType : " + this.GetType().ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine("-STADEBUG " + System.Reflection.MethodInfo.GetCurrentMethod()?.DeclaringType?.ToString() + "." + System.Reflection.MethodInfo.GetCurrentMethod()?.Name + ": " + ex.Message);
                return base.ToString();
            }


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual CutElements.CutFrame[] GetCutFrames()
        {
            // Gives an empty array, never null; the frame-plane cut falls back to this when its
            // own array is null.
            return new CutElements.CutFrame[] { };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual CutElements.CutMain[] GetCutMains()
        {
            return new CutElements.CutMain[] { };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Entity[] CreateCutEntities()
        {
            // Gives null rather than an empty array, so callers must check for null before they
            // use the result.
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UnLoadInner()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Cut() : base()
        {

        }
    }
}
