/*
 * Extension methods that let structure code set display properties on any IDrawableObject and read
 * its bounding sphere, called as draw.SetX(value) on the drawable itself. Each setter takes the
 * target drawable and one value and returns nothing. The shown setter bodies hold no statements,
 * so a call changes neither draw nor any shared state, and calls may come in any order. The two
 * bound readers differ in how they report a result: one always hands back a value, the other a
 * nullable that callers must test before use.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics;
using System.Drawing;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Provides extensions of some classes functions for structures project.
    /// </summary>
    public static class FunctionExtension
    {
        /// <summary>
        /// Sets drawing tag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDrawingTag(this Graphics.Drawing.Entities.IDrawableObject draw, object Tag)
        {
        }
        /// <summary>
        /// Sets enable alpha.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetEnableAlpha(this Graphics.Drawing.Entities.IDrawableObject draw, bool IsEnableAlpha)
        {
           
        }

        /// <summary>
        /// Sets drawing color.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDrawingColor(this Graphics.Drawing.Entities.IDrawableObject draw, Color Color)
        {
        }

        /// <summary>
        /// Sets drawing edge color.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDrawingEdgeColor(this Graphics.Drawing.Entities.IDrawableObject draw, Color Color)
        {
        }

        /// <summary>
        /// Sets drawing mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDrawingMode(this Graphics.Drawing.Entities.IDrawableObject draw, EntityDrawingMode Mode)
        {
        }

        /// <summary>
        /// Gets drawing bond.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static BoundingSphere GetDrawingBound(this Graphics.Drawing.Entities.IDrawableObject draw)
        {
            // The result is a freshly constructed BoundingSphere whatever draw holds, and because
            // the return type is not nullable it cannot tell a caller that no bound exists.
            return new BoundingSphere();
        }

        /// <summary>
        /// Gets drawing bond.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static BoundingSphere? GetDrawingBoundNullAble(this Graphics.Drawing.Entities.IDrawableObject draw)
        {
            // Null comes back for every draw, so callers must test HasValue before reading Value,
            // because reading Value on an empty nullable throws InvalidOperationException.
            return null;
        }

        /// <summary>
        /// Sets drawing visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDrawingVisible(this Graphics.Drawing.Entities.IDrawableObject draw, bool IsVisible)
        {
        }


    }
}
