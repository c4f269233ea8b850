/*
 * The abstract Shape keeps its springs in three lists by kind: shell springs, frame springs and
 * node springs. Springs joins the three lists into one array. Subclasses supply meshing, loads and
 * copying.
 */
using ZENTEZO.FiniteElements.Constraints;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Springs;
using ZENTEZO.Graphics;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CoreApi;
using CoreApi.Attributes;

using CoreApi.AutoSaving;


namespace ZENTEZO.FiniteElements.Shapes
{
    /// <summary>
    /// Şekil Sınıfı FiniteElement model üzerinde herhangi bir şeyee etki etmez.
    /// Yalnızca bir yüzey alanı tanımlanır. Yüzeyler aynı zamanda bir map temin eder
    /// Kabuk ve çubuk yük elemanları bu şekillerden üretilir.
    /// 
    /// </summary>
    /// 

    public abstract partial class Shape : AssignableElement
    {
        /// <summary>
        /// Shape yalnızca bir mustakil class tarafından kalıtım verilirek kullanılır
        /// </summary>
        /// 

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Shape() : base() { }

        /// <summary>
        /// The argument is not stored here, so PhysicalElement stays unset until it is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shape(IPhysicalElement fizikseleleman) : base()
        {
           
        }

        public override IPhysicalElement PhysicalElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)] set;
             
        }
  
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Shape CreateCopyProperties()
        {
            // This base version gives null, so callers get a copy only where a subclass overrides
            // it.
            return null;
        }


         
        #region Yay
        /// <summary>
        /// The order is shell, then frame, then node springs. A new array is built on each read.
        /// </summary>
        public override Spring[] Springs => backinglayer.Concat(linearlayer).Concat(nodelayer).ToArray();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddSprings(params Spring[] springs)
        {
            foreach (var item in springs)
            {
                // A spring that is none of the three kinds is dropped without notice.
                if (item is ShellSpring) backinglayer.Add(item);

                else if (item is FrameSpring)

                linearlayer.Add(item);
                else if (item is NodeSpring)
                    nodelayer.Add(item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveSprings(params Spring[] springs)
        {
            foreach (var item in springs)
            {
                // Each list is checked on its own. List.Remove takes out only the first match, so
                // a spring added twice stays once.
                if (linearlayer.Contains(item)) linearlayer.Remove(item);
                if (backinglayer.Contains(item)) backinglayer.Remove(item);
                if (nodelayer.Contains(item)) nodelayer.Remove(item);
            }


        }

        #endregion
    }
}
