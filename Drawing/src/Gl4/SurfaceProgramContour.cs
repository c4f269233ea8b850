/*
 * Surface program for contour colouring driven by stress values. afterbuild looks up the uniforms
 * once, and afteruse pushes the current public field values on every Use. The fields must
 * therefore be set before Use to take effect.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    public class SurfaceProgramContour : Program
    {
       

        int enterpolationdataloc;

        public int maxstressloc;
        public int mistresloc;
        public int maxpeakloc;
        public int minpeakloc;
        public int enablendloc;

        public float MaxStress;
        public float MinStress;
        public float MaxPeakStress;
        public float MinPeakStress;
        public bool EnableBlend;

        protected override void SetShaders()
        {
            VertexSource = global::Drawing.Gl4.LightProgram.SurfaceContour_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.SurfaceContour_fs;
        }

        protected override void afterbuild()
        {
            enterpolationdataloc = GL.GetUniformLocation(openglproramid, "interpolationdata");

            maxstressloc = GL.GetUniformLocation(openglproramid, "colormax");
            mistresloc = GL.GetUniformLocation(openglproramid, "colormin");

            maxpeakloc = GL.GetUniformLocation(openglproramid, "peakmax");
            minpeakloc = GL.GetUniformLocation(openglproramid, "peakmin");

            enablendloc = GL.GetUniformLocation(openglproramid, "enableblend");
        }

        protected override void afteruse()
        {
            ////Set the colormax
            GL.Uniform3(maxstressloc, 3, MaxStress.ToArr());
            GL.Uniform3(mistresloc, 3, MinStress.ToArr());

            GL.Uniform1(maxpeakloc, MaxPeakStress);
            GL.Uniform1(minpeakloc, MinPeakStress);

            if (EnableBlend)
                GL.Uniform1(enablendloc, 1);
            else
                GL.Uniform1(enablendloc, 0);


            // interpolationdata is one vec2 built as (MinStress, MaxStress); for MinStress 10 and
            // MaxStress 250 it receives (10, 250).
            GL.Uniform2(enterpolationdataloc, 1, new[] { MinStress, MaxStress });
        }
    }

}
