/*
 * Builds on ShadowProgramBase and swaps in a shadow vertex source, while keeping the same fragment
 * stage as the plain textured program.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    /// <summary>
    /// Shadow-mapped textured program that shares Texture_fs with TextureProgram.
    /// </summary>
    public class TextureProgramRealShadow : ShadowProgramBase
    {
        
        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.TextureNewShadow_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.Texture_fs;
        }

        /// <summary>
        /// Nothing is set here, so Use only makes the program current.
        /// </summary>
        protected override void afteruse()
        {

        }
    }

}
