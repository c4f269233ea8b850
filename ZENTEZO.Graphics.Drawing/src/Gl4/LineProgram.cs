/*
 * Supplies the GLSL sources for a program that draws lines in one flat color. `UseLineprogram`
 * compares the requested line type with the stored one. On a change it calls `Dispose`, resets the
 * shader sources for that type, and then activates the program with `Use`.
 */
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    /// <summary>
    /// Provides a program for drawing lines
    /// </summary>
    public class LineProgram : Program
    {
        /// <summary>
        /// Holds the line type whose sources are currently set. `UseLineprogram` compares against
        /// it to decide whether to dispose and reload; it starts as `Default`.
        /// </summary>
        LineType LinType = LineType.Default;
     

        /// <summary>
        /// Sets the shaders source
        /// </summary>
        protected override void SetShaders()
        {
            // Paints every fragment with the RGB of the `color1m` uniform at alpha 1.
            FragmentSource = @"#version 330
                           uniform vec3 color1m;
                         out vec4 outputColor;
void main()
{
    outputColor = vec4(color1m.rgb, 1.0f);
}
";

            // Projects `lposition` through projection × view × model and passes nothing else to
            // the fragment stage.
            VertexSource = @"#version 330
uniform mat4 modelMatrix;
uniform mat4 projectionMatrix;
uniform mat4 viewMatrix;


in vec3 lposition;

void main()
{
    gl_Position =(projectionMatrix * viewMatrix*modelMatrix) * vec4(lposition, 1.0);
}
";
        }
        #region UseForSurface
        /// <summary>
        /// Sets the lin type
        /// </summary>
        public void UseLineprogram(LineType lintype)
        {
            if (LinType != lintype)
            {
                LinType = lintype;
                // The stored type is updated before `Dispose`, and shader sources are only set
                // again in the `Default` case of the switch.
                Dispose();

                switch (lintype)
                {
                    case LineType.Default:
                        {
                            SetShaders();
                        }
                        break;
                }
            }

            // Runs on every call, whether or not the line type changed.
            Use();
        }
        #endregion

        /// <summary>
        /// Is called after Use() is called 
        /// </summary>
        protected override void afteruse()
        {
        }

    }
}
