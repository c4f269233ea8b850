/*
 * Abstract base for OpenGL shader programs; subclasses supply code through three hooks.
 * InternalLink calls SetShaders to get the sources, then strips their common indentation,
 * compiles, checks, attaches and links them. It next calls afterbuild so a subclass can look up
 * its uniforms, and builds a vertex array with the vertPos, vertNormal and vertTexCoord attributes
 * enabled. Use later binds the program and runs afteruse, where subclasses set GL state or push
 * uniform values. Use, SetMatrix, SetColor and Dispose skip their GL calls when the program id is
 * -1.
 */
using ZENTEZO.Graphics;
using System;
using OpenTK.Graphics.OpenGL4;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{



    public abstract class Program
    {
        private string VertexSourceField;
        private string FragmentSourceField;
        private string GeometryShaderField;

        /// <summary>
        /// Filled by subclasses in afterbuild when their shader has a vec3 color uniform, as
        /// BackgroundProgram does; both SetColor overloads write to it, otherwise it stays 0.
        /// </summary>
        public int ColorUniformLocation;
        public int ColorLoc;
        public int EdgeColorLoc;
        
        int VertexIDField;
        int FragmentIDField;
        int GeometryShaderIDField;



        int progid;

        int pos;
        int normal;
        int texloc;

        //Buffer ids
        public uint vaoid;

        /// <summary>
        /// Set by Dispose, so that a later call returns at once.
        /// </summary>
        public bool isdisposed;

        /// <summary>
        /// Vertex source
        /// </summary>
        public string VertexSource
        {
            get
            {
                return VertexSourceField;
            }
            protected set
            {
                VertexSourceField = value;
            }
        }

        /// <summary>
        /// Fragment souce
        /// </summary>
        public string FragmentSource
        {
            get
            {
                return FragmentSourceField;
            }
            protected set
            {
                FragmentSourceField = value;
            }
        }

        /// <summary>
        /// Geometry shader
        /// </summary>
        public string GeometryShader
        {
            get
            {
                return GeometryShaderField;
            }
            protected set
            {
                GeometryShaderField = value;
            }
        }

        /// <summary>
        /// Vertex ID
        /// </summary>
        public int VertexID { get => VertexIDField; private set => VertexIDField = value; }
        /// <summary>
        /// Frag ID
        /// </summary>
        public int FragmentID { get => FragmentIDField; private set => FragmentIDField = value; }
        /// <summary>
        /// Geo sader ID
        /// </summary>
        public int GeometryShaderID { get => GeometryShaderIDField; private set => GeometryShaderIDField = value; }
        /// <summary>
        /// Backed by progid, which InternalLink fills from GL.CreateProgram; a value of -1 makes
        /// the GL-calling members do nothing.
        /// </summary>
        public int openglproramid { get => progid; private set => progid = value; }

        /// <summary>
        /// Filled by GetAttribLocation in InternalLink; -1 there throws, so after a successful
        /// build each holds a real attribute location.
        /// </summary>
        public int PositionLocation { get => pos; set => pos = value; }
        public int NormalLocation { get => normal; set => normal = value; }
        public int TexCoordLocation { get => texloc; set => texloc = value; }

        public Program()
        {
        }

        /// <summary>
        /// Splits only on Environment.NewLine, so if the source uses a different line ending it
        /// stays a single line.
        /// </summary>
        private string[] SplitLines(string s)
        {

            return s.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
        }

        /// <summary>
        /// Finds the smallest leading-whitespace count over lines that are not blank and do not
        /// start with '#'. It cuts that many characters from each such line, keeps '#' lines whole,
        /// drops blank lines and ends every kept line with a newline. For example, "#version 400",
        /// "    void main()", "      x;" gives minlength 4 and the output "#version 400", "void
        /// main()", "  x;".
        /// </summary>
        private string TrimLines(string s)
        {

            var lines = SplitLines(s);

            string res = "";

            // get the minimum left space
            int nlines = lines.Length;

            // Starting value; it stays 10000 only when every line is blank or a directive, and
            // then no Substring call uses it.
            int minlength = 10000;

            // trim directives.
            for (int i = nlines - 1; i >= 0; i--)
            {
                if (String.IsNullOrWhiteSpace(lines[i]))
                    continue;

                // A '#' only counts in the first column; an indented directive is measured and
                // trimmed like any other line.
                if (lines[i][0] == '#')
                    continue;

                int length = 0;

                // Tabs and spaces each count as one character; the line is known to hold a
                // non-white character, so the index stays in range.
                while (Char.IsWhiteSpace(lines[i][length]))
                    length++;

                if (length < minlength)
                    minlength = length;
            }

            for (int i = 0; i < nlines; i++)
            {
                // Blank or whitespace-only lines are left out of the result.
                if (String.IsNullOrWhiteSpace(lines[i]))
                    continue;

                if (lines[i][0] == '#')
                    res = res + lines[i] + Environment.NewLine;
                else
                    res = res + lines[i].Substring(minlength) + Environment.NewLine;
            }


            return res;

        }
        /// <summary>
        /// Subclasses assign VertexSource and FragmentSource here; InternalLink calls this first
        /// and throws if either source is still blank.
        /// </summary>
        protected virtual void SetShaders()
        {
        }



        /// <summary>
        /// Binds the program and then runs afteruse, so subclass state and uniform values are
        /// applied on each activation; both steps are skipped when the id is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Use()
        {
            if (openglproramid == -1)
                return;

            GL.UseProgram(openglproramid);

            afteruse();
        }

        /// <summary>
        /// Hook called after each successful Use; empty by default.
        /// </summary>
        protected virtual void afteruse()
        {

        }

        /// <summary>
        /// Set matrix uniforms.
        /// </summary>
        /// <param name="ModelMatrix"></param>
        /// <param name="ViewMatrix"></param>
        /// <param name="ProjectionMatrix"></param>
        public void SetMatrix(MatrixDG ModelMatrix, MatrixDG ViewMatrix, MatrixDG ProjectionMatrix)
        {
            if (openglproramid == -1)
                return;



            // The product is formed as Model * View * Projection in that order and sent
            // untransposed to mvpMatrix; its location is looked up again on every call.
            var tt = ModelMatrix * ViewMatrix * ProjectionMatrix;

            GL.UniformMatrix4(GL.GetUniformLocation(openglproramid, "mvpMatrix"), 1, false, tt.ToFloat());

        }

        public void loadmatrixs()
        {
        }

        public void SetColor(float[] colordata, int count)
        {
            if (openglproramid == -1)
                return;

            // count is the number of vec3 values, so colordata must hold at least 3 * count
            // floats.
            GL.Uniform3(ColorUniformLocation, count, colordata);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SetColor(ref float colorstart)
        {
            if (openglproramid == -1)
                return;

            // GL reads three floats starting at colorstart, so the reference must point at the
            // first of three consecutive floats.
            GL.Uniform3(ColorUniformLocation, 1, ref colorstart);
        }

        /// <summary>
        /// Hook called right after a successful link and before the vertex array is built;
        /// subclasses look up uniform locations here.
        /// </summary>
        protected virtual void afterbuild()
        {

        }

        

        /// <summary>
        /// Builds the program in a fixed order: sources, compile, check, attach, link, release the
        /// shaders, check the link, subclass hook, then the vertex array. Every failure throws
        /// ArgumentException, and compile and link failures also print the GL log to the console
        /// first.
        /// </summary>
        private void InternalLink()
        {

            SetShaders();

            if (String.IsNullOrWhiteSpace(VertexSource))
                throw new ArgumentException("Vertex Source is not set");

            if (String.IsNullOrWhiteSpace(FragmentSource))
                throw new ArgumentException("Frag source is not set");

            progid = GL.CreateProgram();

            VertexID = GL.CreateShader(ShaderType.VertexShader);

            FragmentID = GL.CreateShader(ShaderType.FragmentShader);



            // Sources go through TrimLines, so indented shader text is compiled without its common
            // margin.
            GL.ShaderSource(VertexID, TrimLines(VertexSource));

            GL.ShaderSource(FragmentID, TrimLines(FragmentSource));





            GL.CompileShader(VertexID);
            GL.CompileShader(FragmentID);



            string errorLog;
            GL.GetShader(VertexID, ShaderParameter.CompileStatus, out int vstatus);
            // Each shader's compile status is checked before linking, so the exception names the
            // shader whose compilation failed.
            if (vstatus != (int)All.True)
            {
                errorLog = GL.GetShaderInfoLog(VertexID);
                Console.WriteLine($"Error Log: {errorLog}");
                throw new ArgumentException(errorLog, "Vertex shader compile");
            }



            GL.GetShader(FragmentID, ShaderParameter.CompileStatus, out int fstatus);
            if (fstatus != (int)All.True)
            {
                errorLog = GL.GetShaderInfoLog(FragmentID);
                Console.WriteLine($"Error Log: {errorLog}");
                throw new ArgumentException(errorLog, "Fragment shader compile");
            }




            GL.AttachShader(progid, VertexID);
            GL.AttachShader(progid, FragmentID);












            GL.LinkProgram(progid);



            // A linked program no longer needs its shader objects, so they are detached and
            // deleted here; the link status and log are still read from the program afterwards.
            GL.DetachShader(progid, VertexID);
            GL.DetachShader(progid, FragmentID);

            GL.DeleteShader(VertexID);
            GL.DeleteShader(FragmentID);



            GL.GetProgram(progid, GetProgramParameterName.LinkStatus, out int lstatus);


            if (lstatus != (int)All.True)
            {
                errorLog = GL.GetProgramInfoLog(progid);
                Console.WriteLine($"Error Log: {errorLog}");
                throw new ArgumentException($"compile {errorLog}", "Program Linking");
            }

            // The uniform lookups in afterbuild need a linked program, which is why the hook runs
            // only after the link check passes.
            afterbuild();

            // The vertex array is bound while the attributes are enabled, so it records them; the
            // temporary buffer created here is deleted again further down.
            GL.GenVertexArrays(1, out vaoid);

            GL.GenBuffers(1, out uint vboid);

            GL.BindVertexArray(vaoid);
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, vboid);


            // GL reports -1 for an attribute the linked shaders do not actively use, so every
            // shader pair built here must use vertPos, vertNormal and vertTexCoord.
            PositionLocation = GL.GetAttribLocation(openglproramid, "vertPos");
            if (PositionLocation == -1)
            {
                throw new ArgumentException("Unable to bind the attribute pos");

            }

            NormalLocation = GL.GetAttribLocation(openglproramid, "vertNormal");
            if (NormalLocation == -1)
            {
                throw new ArgumentException("Unable to bind the attribute normal");

            }

            TexCoordLocation = GL.GetAttribLocation(openglproramid, "vertTexCoord");
            if (TexCoordLocation == -1)
            {
                throw new ArgumentException("Unable to bind the attribute texcoord");

            }




            GL.EnableVertexAttribArray(PositionLocation);
            GL.EnableVertexAttribArray(NormalLocation);
            GL.EnableVertexAttribArray(TexCoordLocation);


            GL.DeleteBuffer(vboid);


            GL.BindVertexArray(0);
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);

            // Writes four zeros to uniform location 0 of whichever program is bound at this point,
            // then leaves no program bound.
            GL.Uniform4(0, 1, new float[4]);
            GL.UseProgram(0);




        }

        public void Dispose()
        {
            // Repeat calls return at once. Otherwise the GL program is deleted unless the id is
            // -1; vaoid is not deleted here.
            if (isdisposed)
                return;

            if (openglproramid != -1)
            {
                GL.DeleteProgram(openglproramid);
            }

            isdisposed = true;
        }


    }
}
