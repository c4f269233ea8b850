using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{
    /// <summary>
    /// A shell spring spread over the shell groups whose meshes it covers.
    /// </summary>
    public partial class FoundationSurfaceSpring : ShellSpring
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationSurfaceSpring():base() { }

        /// <summary>
        /// Surface Spring alanındaki kabuk mesh leri springs_ surface aktiflerine bölüyor..
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SplitSpringToShells(SheelGroupBase shellgroups)
        {
            this.Splitter = shellgroups;
            
             List<SheelGroupBase> tablaalansspringleri= new List<SheelGroupBase>();
            foreach (var item in shellgroups.MergeAllShellForRegion())
            {
                if (item.ContainsShell(this.ShellSurface.Meshes))
                {
                    tablaalansspringleri.Add(item);
                    item.AddSprings(this);
                }
                   
            }

            // SpringGroup is a struct, so each slot of the new array is set in place by AddSpring.
            Springs_ = new SpringGroup[tablaalansspringleri.Count];
            for (int i = 0; i < tablaalansspringleri.Count; i++) Springs_[i].AddSpring(tablaalansspringleri[i], this);
            
        }
    }
}
