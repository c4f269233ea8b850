using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    /// <summary>
    /// Provides a program that can render shadows
    /// </summary>
    public abstract class ShadowProgramBase : Program
    {
        /// <summary>
        /// Is initialized in the <seealso cref="Program.afterbuild"/> function
        /// <para> Variable should be set by other programs that uses it in the the overriden function that returns shadow sampler id</para>
        /// </summary>
        public uint shadowsamplerid;


    }
}
