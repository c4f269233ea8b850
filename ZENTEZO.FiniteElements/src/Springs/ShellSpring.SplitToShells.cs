/*
 * Gives shell springs a private per-area stiffness and requires each subclass to spread the spring
 * over a shell group.
 */
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{
    public abstract partial class ShellSpring : Spring
    {
        private float unitAreaSpringStiffness;

        public abstract void SplitSpringToShells(SheelGroupBase shellgroups);
    }
}
