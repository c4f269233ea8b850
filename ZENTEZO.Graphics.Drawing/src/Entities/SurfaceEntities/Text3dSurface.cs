/*
 * Holds the settings of a text placed in 3D: the string, size, angle, color, width scale, an
 * origin, and two direction vectors for its plane. Among the methods, only the constructor stores
 * values. The buffer, bound, color and DXF members return null or default, and the two alignment
 * properties neither keep a value nor touch the em and en fields.
 */
using System.Diagnostics;
using ZENTEZO.Graphics;
using System.Drawing;
using ZENTEZO.Graphics.Drawing.Gl4;



namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities
{
    public class Text3dSurface : Entity
    {
        public override EntityType EntitType { get { return default; } }



        internal override Gl4.VertexFloatBuffer GetAllVertexBuffer()
        {
            return null;
        }

        Gdi.GLYPHMETRICSFLOAT[] CreateGlyphMetrics()
        {
            return null;
        }



        private float WidthScale;

        public string Text;

        Color renk;
        private float size;
        private float angle;
        public bool IsBold;
        HorizontalAling em;
        VerticalAling en;
        public string fontname;

        // Members the constructor uses that the first commit lacks.
        public Vector3f Origin;
        public Vector3f[] Draw3DPlane;

        /// <summary>
        /// Loads the font named by fontname for the glyph outlines; the outlines are made by the
        /// renderer, so there is nothing to load here.
        /// </summary>
        void ChangeFont()
        {
        }

        public Text3dSurface(string Text, float size, Vector3f origin, Vector3f v1, Vector3f v2, float angle,
            Color renk, float widthscale)
        {
            // Checked only in debug builds: the two plane vectors must differ.
            Debug.Assert(v1 != v2);
            // The default font name is in place before ChangeFont runs, since ChangeFont is the
            // step tied to fontname.
            this.fontname = "Arial";
            ChangeFont();
            this.Text = Text;
            this.angle = angle;
            this.renk = renk;
            this.size = size;
            Origin = origin;
            WidthScale = widthscale;
            // A new two-element array for each entity, so no two entities share plane vectors;
            // element 0 is v1 and element 1 is v2.
            this.Draw3DPlane = new Vector3f[2];
            Draw3DPlane[0] = v1;
            Draw3DPlane[1] = v2;
        }

        private void UpdateWidthLengths()
        {
        }



        protected override WW.Cad.Model.Entities.DxfEntity[] CreateDxfObjectInner(WW.Cad.Model.DxfModel model,
            double scale = 1)
        {
            return null;
        }

        /// <summary>
        /// All four corners come back as default vectors.
        /// </summary>
        public void CalculateBoundLines(out Vector3d p1, out Vector3d p2, out Vector3d p3, out Vector3d p4)
        {
            p1 = default; p2 = default; p3 = default; p4 = default;
        }

        public override void Draw3dText()
        {
        }

        public override void SetColor(Color renk)
        {
        }

        public override Color GetColor()
        {
            return default;
        }

        public override Vector3f[] GetVertexBufer()
        {
            return null;
        }

        public override int[] GetEdgeIndex()
        {
            return null;
        }

        /// <summary>
        /// Reads give default and writes are dropped; the em field is not involved.
        /// </summary>
        public HorizontalAling HorizontalAling
        {
            get { return default; }
            set { }
        }

        /// <summary>
        /// Reads give default and writes are dropped; the en field is not involved.
        /// </summary>
        public VerticalAling VerticalAling
        {
            get { return default; }
            set { }
        }
    }
}
