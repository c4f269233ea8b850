/*
 * Gives the base class the textured vertex and fragment sources, which it compiles and links when
 * it builds the program.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    /// <summary>
    /// Textured surface program. Use changes no extra state.
    /// </summary>
    public class TextureProgram : Program
    {
        

        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.Texture_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.Texture_fs;
        }

        /// <summary>
        /// Empty, so Use leaves depth and blend state unchanged.
        /// </summary>
        protected override void afteruse()
        {
           
        }

       

    }

}
