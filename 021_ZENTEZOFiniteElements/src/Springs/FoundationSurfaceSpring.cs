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
    public class FoundationSurfaceSpring : ShellSpring
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationSurfaceSpring():base() { }

        /// <summary>
        /// Surface Spring alanındaki kabuk mesh leri springs_ surface aktiflerine bölüyor..
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SplitSpringToShells(SheelGroupBase shellgroups)
        {
            // Splitter is null when the group passed in is not a SheelGroup.
            this.Splitter = shellgroups as SheelGroup;
            
             List<SheelGroup> tablaalansspringleri= new List<SheelGroup>();
            foreach (var item in shellgroups.MergeAllShellForRegion())
            {
                if (item.ContainsShell(this.ShellSurface.Meshes))
                {
                    tablaalansspringleri.Add(item);
                    item.AddSpring(this);
                }
                   
            }

            // A new array of this type has only null entries, so each slot has to be set before
            // AddSpring can be called on it.
            Springs_ = new SpringGroup[tablaalansspringleri.Count];
            for (int i = 0; i < tablaalansspringleri.Count; i++) Springs_[i].AddSpring(tablaalansspringleri[i], this);
            
        }
    }
}
