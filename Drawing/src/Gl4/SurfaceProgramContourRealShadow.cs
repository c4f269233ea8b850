/*
 * Shadow variant of the contour surface program, built from the SurfaceContourNewShadow sources.
 * It looks up and sends the same uniforms as SurfaceProgramContour on every Use. The only
 * difference is that interpolationdata comes from STA.Local.Globals.ContourMinMax, not from this
 * object's MinStress and MaxStress.
 */
using STA.Geometry;
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace Drawing.Gl4
{
    public class SurfaceProgramContourRealShadow : ShadowProgramBase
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
            VertexSource = global::Drawing.Gl4.LightProgram.SurfaceContourNewShadow_vs;
            FragmentSource = global::Drawing.Gl4.LightProgram.SurfaceContourNewShadow_fs;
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
            // colormax, colormin, the peak limits and enableblend are refreshed on every Use from
            // the public fields, so those fields must be set before Use.
            GL.Uniform3(maxstressloc, 3, MaxStress.ToArr());
            GL.Uniform3(mistresloc, 3, MinStress.ToArr());

            GL.Uniform1(maxpeakloc, MaxPeakStress);
            GL.Uniform1(minpeakloc, MinPeakStress);

            if (EnableBlend)
                GL.Uniform1(enablendloc, 1);
            else
                GL.Uniform1(enablendloc, 0);




            // Because this reads the global ContourMinMax, changing MinStress or MaxStress here
            // does not move the interpolation range.
            GL.Uniform2(enterpolationdataloc, 1, STA.Local.Globals.ContourMinMax.ToArr());
        }


    }

}
