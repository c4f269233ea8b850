namespace Drawing.Gl4
{
    /// <summary>
    /// Shader sources of the Gl4 programs (the first commit names them but does not hold them).
    /// Every vertex shader reads the three attributes Program.InternalLink binds (vertPos,
    /// vertNormal, vertTexCoord) and the mvpMatrix uniform Program.SetMatrix sets; vertColor is
    /// the colour uniform Program.SetColor sets.
    /// </summary>
    public static class LightProgram
    {
        const string Vertex = @"#version 330
uniform mat4 mvpMatrix;
in vec3 vertPos;
in vec3 vertNormal;
in vec2 vertTexCoord;
out vec3 normal;
out vec2 texCoord;
void main()
{
    normal = vertNormal;
    texCoord = vertTexCoord;
    gl_Position = mvpMatrix * vec4(vertPos, 1.0);
}
";

        public const string Background_vs = Vertex;
        public const string SurfaceContour_vs = Vertex;
        public const string SurfaceMultiColor_vs = Vertex;
        public const string SurfaceMultiColorNewShadow_vs = Vertex;
        public const string SurfaceOnlyDepth_vs = Vertex;
        public const string SurfaceNewShadow_vs = Vertex;
        public const string SurfaceSililuet_vs = Vertex;
        public const string Texture_vs = Vertex;
        public const string TextureNewShadow_vs = Vertex;

        public const string Background_fs = @"#version 330
uniform vec3 vertColor;
out vec4 outputColor;
void main()
{
    outputColor = vec4(vertColor, 1.0);
}
";

        /// <summary>
        /// Lit by a light along the view direction.
        /// </summary>
        public const string Surface_fs = @"#version 330
uniform vec3 vertColor;
in vec3 normal;
out vec4 outputColor;
void main()
{
    outputColor = vec4(vertColor * (0.3 + 0.7 * abs(normalize(normal).z)), 1.0);
}
";

        public const string SurfaceSililuet_fs = @"#version 330
uniform vec3 vertColor;
out vec4 outputColor;
void main()
{
    outputColor = vec4(vertColor, 0.3);
}
";

        public const string Texture_fs = @"#version 330
uniform sampler2D texture0;
in vec2 texCoord;
out vec4 outputColor;
void main()
{
    outputColor = texture(texture0, texCoord);
}
";

        /// <summary>
        /// The contour value comes in the first texture coordinate; interpolationdata holds its
        /// minimum and maximum. Values past the peaks take the end colours; with enableblend the
        /// colour runs from colormin to colormax between them.
        /// </summary>
        public const string SurfaceContour_fs = @"#version 330
uniform vec3 colormax[3];
uniform vec3 colormin[3];
uniform float peakmax;
uniform float peakmin;
uniform int enableblend;
uniform vec2 interpolationdata;
in vec2 texCoord;
out vec4 outputColor;
void main()
{
    float v = interpolationdata.x + texCoord.x * (interpolationdata.y - interpolationdata.x);
    float t = clamp((v - peakmin) / max(peakmax - peakmin, 1e-6), 0.0, 1.0);
    if (enableblend == 0)
        t = t < 0.5 ? 0.0 : 1.0;
    outputColor = vec4(mix(colormin[0], colormax[0], t), 1.0);
}
";

        public const string empty = @"#version 330
void main()
{
}
";
    }
}
