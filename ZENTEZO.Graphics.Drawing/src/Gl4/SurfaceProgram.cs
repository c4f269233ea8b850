/*
 * Supplies the GLSL sources for a textured surface program. The fragment shader chooses a look
 * from the `viewMode`, `enabledisplayed` and silhouette inputs: edge-based discards from the
 * barycentric value, a silhouette texture, a distance fade, or blending with a hatch texture. The
 * vertex shader passes hatch, alpha and silhouette data through from the `inversed_`-prefixed
 * attributes. Each time the program is used, `afteruse` turns blending on and face culling off.
 */
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    /// <summary>
    /// Provides a program that shows with texture
    /// </summary>
    public class SurfaceProgram : Program
    {
        /// <summary>
        /// Sets the shader sources
        /// </summary>
        protected override void SetShaders()
        {

            // `viewMode` 1 discards fragments whose `edgeFactor` exceeds 0.6, and `viewMode` 2
            // discards those below 0.4. `issilliet` 1 replaces the color with `SilluetTexture`.
            // `issilliet` 2 keeps only fragments whose fade factor is at most 0.02 and returns
            // early, skipping hatching. When `enabledisplayed` is false, the texture color is
            // scaled by a fade clamped to 0–1: with `viewfrom` 10 and `distfromeye` 4, `ak` =
            // (10−4)/10 = 0.6.
            FragmentSource = @"#version 330
uniform sampler2D texture0;
uniform sampler2D hatch_texture;
uniform sampler2D SilluetTexture;

uniform int viewMode;
uniform float viewfrom;
uniform bool enabledisplayed;
in vec3 v_barycentric;
in float distfromeye;
in vec2 texpos1;
in vec4 hatch;
in float Alpha;
flat in int issilliet;
in vec3 colorby1;

out vec4 outputColor;

#define EnlargenAmount 0.016f

float edgeFactor () {
  const float line_width = 5.0f;
  vec3 dss = fwidth(v_barycentric);
	vec3 d = smoothstep(vec3(0.0),dss*line_width,v_barycentric);
  return min(min(d.x,d.y),d.z);
}
void main()
{
   if(enabledisplayed)
   {
      if(viewMode==1)
      {
          if (edgeFactor ()>0.6f)
          {
            discard;
          }
      }
      
      if(viewMode==2)
      {
          if (edgeFactor ()<0.4f)
          {
            discard;
          }
      }

        outputColor = vec4(texture( texture0, texpos1).rgb, Alpha)*10;

       if(issilliet==1)
        outputColor=texture(SilluetTexture, texpos1.xy);
        else if(issilliet==2)
        {
          
          float ak= clamp((viewfrom-distfromeye)/viewfrom,0,10);
          if(ak>0.02)
            discard;
          outputColor = vec4(texture(texture0, texpos1).rgb*ak, 1);
          return;
        }
        
         if(viewMode>0&&hatch.x>-1)
        {
            outputColor=vec4((vec3(outputColor)/10000)*hatch.z+(1-hatch.z)*vec3(texture(hatch_texture, (hatch.yx*vec2(+0,50))+vec2(0,hatch.x))),1);
          
             if(edgeFactor ()>0.6f)
              outputColor=vec4(1,1,1,1);
        }
   }
     else
     {
            float ak= clamp((viewfrom-distfromeye)/viewfrom,0,1);
         outputColor=ak*vec4(texture( texture0, texpos1).rgb,1);
     }
         
}
";
            // In `viewMode` 0 `v_barycentric` is zero; otherwise both ternary branches yield 0.355
            // on all three components. `colorby1` is always 1, and normals use the
            // inverse-transpose of the model matrix so non-uniform scaling keeps them
            // perpendicular.
            VertexSource = @"#version 330
uniform mat4 modelMatrix;
uniform mat4 projectionMatrix;
uniform mat4 viewMatrix;
in vec3 lposition;
uniform int viewMode;
out vec3 v_barycentric;
in vec2 texpos;
out vec2 texpos1;
out float  stress1;
in float  stress;
in float  isqmericaltriangle;
out vec3 normal1;
in  vec3 lnormal;
out vec3 colorby1;
in  vec3 colorby;
in vec4 inversed_hatchdata;
in float inversed_alpha;
in vec4 hatchdata;
in float  gradient;
out vec4 hatch;
out float Alpha;
flat out int issilliet;
in int  inversed_issilliet;
out float distfromeye;
void main()
{
    vec4 viewPos=viewMatrix * modelMatrix*vec4(lposition, 1.0);
      float sc=1;
      gl_Position =(projectionMatrix * viewMatrix*modelMatrix) * vec4(lposition, 1.0);
     
     mat4 normalMatrix = transpose(inverse(modelMatrix));
      normal1=mat3(normalMatrix)*lnormal;

      if(viewMode==0)
        v_barycentric=vec3(0);
      else 
      v_barycentric=vec3(isqmericaltriangle>1?0.355:0.355,0.355,0.355);
      colorby1=vec3(sc);
       texpos1=texpos;
       stress1=stress;
     
      hatch=inversed_hatchdata;
  Alpha=inversed_alpha;
  issilliet=inversed_issilliet;
}
";
        }



        /// <summary>
        /// Is called after Use() is called 
        /// </summary>
        protected override void afteruse()
        {
            // Set on every use, so triangles facing away from the camera are drawn and `Alpha`
            // takes effect through blending.
            GL.Enable(EnableCap.Blend);
            GL.Disable(EnableCap.CullFace);
        }
    }
}
