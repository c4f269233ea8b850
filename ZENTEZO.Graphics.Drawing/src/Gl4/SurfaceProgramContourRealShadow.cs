using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    /// <summary>
    /// Provides a program which shows contour colorings with shadows
    /// </summary>
    public class SurfaceProgramContourRealShadow : ShadowProgramBase
    {
        int enterpolationdataloc;

        /// <summary>
        /// Max stress information will be transferred
        /// </summary>
        public int maxstressloc;
        /// <summary>
        /// This is just for uniform location return. Because mistres is not used anymore
        /// </summary>
        public int mistresloc;
        /// <summary>
        /// Max peak information will be transferred
        /// </summary>
        public int maxpeakloc;
        /// <summary>
        /// Min peak information will be transferred
        /// </summary>
        public int minpeakloc;
        /// <summary>
        /// Some information will be transferred to enable color interpolation
        /// </summary>
        public int enablendloc;
        /// <summary>
        /// Sets max stress
        /// </summary>
        public float MaxStress = 40;
        /// <summary>
        /// Sets min stress
        /// </summary>
        public float MinStress;
        /// <summary>
        /// Sets max peak stress
        /// </summary>
        public float MaxPeakStress = 20;
        /// <summary>
        /// Sets min peak stress
        /// </summary>
        public float MinPeakStress = 15;

        /// <summary>
        /// Set to true to enable color interpolation for Contour coloring
        /// </summary>
        public bool EnableBlend = true;

        /// <summary>
        /// Sets shaders source
        /// </summary>
        protected override void SetShaders()
        {

            // Faces whose normal points toward positive z show the texture directly; the rest
            // sample the colour ramp by stress between minpeak and maxpeak, capped at 1.
            FragmentSource = @"#version 330
uniform sampler2D texture0;
uniform bool enablend;

uniform float maxstress;
uniform float maxpeak;
uniform float minpeak;

uniform sampler2DShadow ShadowSampler;
in float distfromeye;

uniform mat4 LightSpaceViewMatrix;
in vec4 lightpos;
in vec4 LightSpaceViewVertex;
in vec3 FragmentPositionUnitViewSpace;
in vec3 normal1;

in float stress1c;
in vec2 texpos1;

in float isqmericaltriangle1;


out vec4 outputColor;


void main()
{
    int isqmericaltriangle=1;
    if(isqmericaltriangle1>0.5)
        isqmericaltriangle=2;
    
    
        bool shadow=true;
        vec3 lightColor = vec3(0.9f, 0.9f, 0.9f);
        //float shadows = lightingcalculation(texpos1, LightSpaceViewVertex, LightSpaceViewMatrix, FragmentPositionUnitViewSpace, normal1, stress1c, lightpos.xyz, shadow, ShadowSampler,isqmericaltriangle);

    if(normalize(normal1).z>0)
         outputColor = vec4((0.3f+0.7f*0.7)*texture(texture0, texpos1).rgb * lightColor , 1.0f)   ;
    else
     outputColor = vec4((0.3f+0.7f*0.7)* texture(texture0, vec2(min((stress1c-minpeak)/(maxpeak-minpeak),1),0)).rgb * lightColor , 1.0f);
}
";
            // The vertex shader forwards stress, texture position and the transformed normal;
            // distfromeye is the depth after perspective division.
            VertexSource = @"#version 330
uniform mat4 modelMatrix;
uniform mat4 projectionMatrix;
uniform mat4 viewMatrix;
uniform mat4 LightSpaceViewMatrix;
uniform float cameradistance;
in vec3 lposition;

in vec2 texpos;
out vec2 texpos1;
out float stress1;
in float stress;
out float stress1c;
out vec4 lightpos;
out vec4 LightSpaceViewVertex;
out vec3 FragmentPositionUnitViewSpace;
out vec3 normal1;
out vec4 worldPos;
in vec3 lnormal;
in float isqmericaltriangle;
out float isqmericaltriangle1;

in vec3 ndata11;
in vec3 ndata21;
in vec3 ndata31;
in float ndata41;
in float ndata51;
in float ndata61;
in vec4 enterpolationdata;
out float distfromeye;
void main()
{
    vec4 localPos=viewMatrix* modelMatrix*vec4(lposition, 1.0);
    float sc=1;
    
   FragmentPositionUnitViewSpace=  mat3(LightSpaceViewMatrix)*( vec3(modelMatrix*vec4(lposition, 1.0)));
   LightSpaceViewVertex = LightSpaceViewMatrix * modelMatrix*vec4(lposition, 1.0);
  
  
        //distfromeye=distance(worldPos.xyz,vec3(0,35,0));
      stress1c=stress;
      
   
    gl_Position =(projectionMatrix * viewMatrix*modelMatrix) * vec4(lposition, 1.0);
    
    mat4 normalMatrix = transpose(inverse(modelMatrix));
    normal1=mat3(normalMatrix)*lnormal;
    distfromeye=gl_Position.z/gl_Position.w;
    texpos1=texpos;
    isqmericaltriangle1=isqmericaltriangle;
    }

";
        }



        /// <summary>
        /// Is called after build process
        /// </summary>
        protected override void afterbuild()
        {
            // Queried locations return -1 for names the linked shaders do not use, and uniform
            // calls on -1 are ignored.
            enterpolationdataloc = GL.GetAttribLocation(openglproramid, "enterpolationdata");
            maxstressloc = GL.GetUniformLocation(openglproramid, "maxstress");
            // mistres is not declared in the shaders, so this location stays -1 and MinStress has
            // no visible effect.
            mistresloc = GL.GetUniformLocation(openglproramid, "mistres");
            maxpeakloc = GL.GetUniformLocation(openglproramid, "maxpeak");
            minpeakloc = GL.GetUniformLocation(openglproramid, "minpeak");

            enablendloc = GL.GetUniformLocation(openglproramid, "enablend");
        }

        /// <summary>
        /// Is called after Use() is called 
        /// </summary>
        protected override void afteruse()
        {
            // Blending is on and culling off, so both sides of every surface are drawn.
            GL.Enable(EnableCap.Blend);
            GL.Disable(EnableCap.CullFace);

            // Depth writes are re-enabled here in case an earlier pass turned them off.
            GL.DepthMask(true);
            GL.Uniform1(maxstressloc, MaxStress);
            GL.Uniform1(mistresloc, MinStress);

            GL.Uniform1(maxpeakloc, MaxPeakStress);
            // With the defaults 15 and 20, a stress of 17.5 maps to ramp position 0.5, and
            // anything at 20 or above maps to 1.
            GL.Uniform1(minpeakloc, MinPeakStress);

            // GLSL bool uniforms are set as integers, 1 for true and 0 for false.
            GL.Uniform1(enablendloc, EnableBlend ? 1 : 0);
        }
       
    }
}
