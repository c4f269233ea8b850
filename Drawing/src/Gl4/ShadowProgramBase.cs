/*
 * Shared base for the shadow-variant programs; it adds a public shadowsamplerid field.
 */
using STA.Geometry;
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace Drawing.Gl4
{
    public abstract class ShadowProgramBase : Program
    {
        //ShadowMap effect
        public uint shadowsamplerid;

        protected ShadowProgramBase()
        {

        }
    }
}
