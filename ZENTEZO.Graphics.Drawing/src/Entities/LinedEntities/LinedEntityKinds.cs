/*
 * Defines concrete line-based entities: plain segments, point chains, closing polylines,
 * rectangles laid out on a drawing plane, lines with Factor, Pattern and stipple settings, and
 * text outlines. Each keeps its vertices in a point buffer (BuferFloat, or BuferDouble for the CAD
 * variant), and the constructors fill that buffer and set EntitType. The Update and update methods
 * overwrite or replace the buffer and then call zentezo_CreateList so the display list matches the
 * new points. The text entities get their points from a flat coordinate buffer produced by
 * Text2Three or Text3DSurface, turning each run of three values into one point.
 */
using System;
using System.Linq;
using OpenTK.Graphics.OpenGL4;
using System.Drawing;
using WW.Cad.Model.Tables;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

namespace ZENTEZO.Graphics.Drawing.Entities.LinedEntities
{
    public class LineEntity : LinedEntity
    {
        public LineEntity(Vector3f p1, Vector3f p2, Color color)
        {
            this.BuferFloat = new Vector3f[] { p1, p2 };
            this.Color = color;
            EntitType = ZENTEZO.Graphics.Drawing.Entities.EntityType.line;
        }

        /// <summary>
        /// Writes into the two slots made by the constructor instead of allocating, then rebuilds
        /// the display list.
        /// </summary>
        public void update(Vector3f p1, Vector3f p2, Color color)
        {
            this.BuferFloat[0] = p1;
            this.BuferFloat[1] = p2;
            this.Color = color;

            zentezo_CreateList();
        }
    }
    public class PolygonLine : LinedEntity
    {
        public PolygonLine(Vector3f[] points, Color color)
        {
            EntitType = ZENTEZO.Graphics.Drawing.Entities.EntityType.polygonline;
            this.BuferFloat = points;
            this.Color = color;
        }

        /// <summary>
        /// Stores the caller's array itself, so later changes to that array reach this entity's
        /// points.
        /// </summary>
        public void Update(Vector3f[] points)
        {
            this.BuferFloat = points;
            zentezo_CreateList();
        }
    }
    public class PolyLine : LinedEntity
    {
        /// <summary>
        /// Backing value of Close.
        /// </summary>
        bool eq;
        public PolyLine(Vector3f[] points, Color color, bool close)
        {
            EntitType = ZENTEZO.Graphics.Drawing.Entities.EntityType.polyline;
            if (this.Close == true)
            {
                Array.Resize(ref points, points.Length + 1);
                points[points.Length - 1] = points[0];
            }
            this.BuferFloat = points;
            this.Color = color;
            // Set after the buffer is stored so that the Close setter sees it: when close is true,
            // the setter appends the first point if needed, marks the polyline closed and rebuilds
            // the display list.
            this.Close = close;

        }

        public bool Close
        {
            get { return eq; }
            // Keeps the buffer's end in step with the flag. Example: A,B,C with true becomes
            // A,B,C,A, and setting false then drops the last point to give A,B,C. A buffer that
            // already ends on its first point is not grown, and setting false removes that point
            // even if the caller supplied it. With a null or empty buffer, only the flag is
            // stored.
            set
            {
                eq = value;
                if (this.BuferFloat != null)
                {
                    if (this.BuferFloat.Length > 0)
                    {
                        Vector3f first = this.BuferFloat[0];
                        Vector3f last = this.BuferFloat[BuferFloat.Length - 1];
                        if (eq == true)
                        {
                            if (first != last)
                            {
                                // Array.Resize allocates a new array and copies into it, so
                                // BuferFloat then refers to a different array from the one stored
                                // earlier.
                                Array.Resize(ref BuferFloat, BuferFloat.Length + 1); ;
                                BuferFloat[BuferFloat.Length - 1] = first;
                                this.IsClosedPolyLine = true;
                                this.zentezo_CreateList();
                            }
                            else
                            {
                                this.IsClosedPolyLine = true;
                                this.zentezo_CreateList();
                            }

                        }
                        else
                        {

                            if (first == last)
                            {
                                Array.Resize(ref BuferFloat, BuferFloat.Length - 1);
                                this.IsClosedPolyLine = false;
                                this.zentezo_CreateList();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// With Close set, a copy of the first point is added unless the points already end on
        /// it, and the display list is rebuilt here.
        /// </summary>
        public void Update(Vector3f[] points)
        {
            // An empty array passes this test and ends up as one default-valued point.
            if (this.Close == true && (points.Length == 0 || points[points.Length - 1] != points[0]))
            {
                Array.Resize(ref points, points.Length + 1);
                points[points.Length - 1] = points[0];
            }
            this.BuferFloat = points;
            zentezo_CreateList();

        }
    }
    public class RectangleLine : LinedEntity
    {
        /// <summary>
        /// Corners are laid out in the plane's 2D coordinates at half the width and half the height
        /// either side of zero, mapped to 3D by drawplane and offset by origin.
        /// </summary>
        public RectangleLine(DrawingPlane drawplane, Vector2f origin, float width, float height, Color color)
        {
            this.EntitType = ZENTEZO.Graphics.Drawing.Entities.EntityType.rectanglerline;
            // Five slots: four corners plus a repeat of the first, so the outline closes. For
            // width 4 and height 2, the 2D corners run (-2,-1), (2,-1), (2,1), (-2,1) and back to
            // (-2,-1).
            this.BuferFloat = new Vector3f[5];
            this.BuferFloat[0] = drawplane.ToVector3d(new Vector2f(-width / 2, -height / 2)) + origin;
            this.BuferFloat[1] = drawplane.ToVector3d(new Vector2f(width / 2, -height / 2)) + origin;
            this.BuferFloat[2] = drawplane.ToVector3d(new Vector2f(width / 2, height / 2)) + origin;
            this.BuferFloat[3] = drawplane.ToVector3d(new Vector2f(-width / 2, height / 2)) + origin;
            this.BuferFloat[4] = drawplane.ToVector3d(new Vector2f(-width / 2, -height / 2)) + origin;
            this.Color = color;
        }
        /// <summary>
        /// Reuses the five-slot buffer made by the constructor and rebuilds the display
        /// list.
        /// </summary>
        public void Update(DrawingPlane drawplane, Vector2f origin, float width, float height)
        {
            this.BuferFloat[0] = drawplane.ToVector3d(new Vector2f(-width / 2, -height / 2)) + origin;
            this.BuferFloat[1] = drawplane.ToVector3d(new Vector2f(width / 2, -height / 2)) + origin;
            this.BuferFloat[2] = drawplane.ToVector3d(new Vector2f(width / 2, height / 2)) + origin;
            this.BuferFloat[3] = drawplane.ToVector3d(new Vector2f(-width / 2, height / 2)) + origin;
            this.BuferFloat[4] = drawplane.ToVector3d(new Vector2f(-width / 2, -height / 2)) + origin;
            zentezo_CreateList();
        }
    }
    #region LINESMOOTH
    public class RichLine : LinedEntity
    {

        /// <summary>
        /// Plain stored values, exposed through ZENTEZOEntityProperty under Linesettings.
        /// </summary>
        private int factor; private ushort pattern;
        [ZENTEZOEntityProperty(ZENTEZO.Graphics.Drawing.Entities.PropertyType.Linesettings, "Factor", 44)]
        public int Factor { get => factor; set => factor = value; }
        [ZENTEZOEntityProperty(ZENTEZO.Graphics.Drawing.Entities.PropertyType.Linesettings, "Pattern", 44)]
        public ushort Pattern { get => pattern; set => pattern = value; }
        private bool enablelinestiple;
        public RichLine(Vector3f p1, Vector3f p2, Color color)
        {
            this.BuferFloat = new Vector3f[] { p1, p2 };
            EntitType = EntityType.solidline;
            this.Color = color;
        }

        public RichLine(Vector3f[] p1, int[] index)
        {
            BuferFloat = p1;
            Indexes = index;
            EntitType = EntityType.solidline;
        }

        /// <summary>
        /// With closedpolygon set, appends a copy of the first point unless the array already ends
        /// on it, and marks the polyline closed; [A,B,C] becomes [A,B,C,A], while [A,B,A] is kept.
        /// An empty array stays empty but is still marked closed. When a point is appended,
        /// Array.Resize makes a new array, so the caller's array is left unchanged.
        /// </summary>
        public RichLine(Vector3f[] vertex, bool closedpolygon = false)
        {
            if (closedpolygon)
            {
                if (vertex.Length > 0 && vertex[vertex.Length - 1] != vertex[0])
                {
                    Array.Resize(ref vertex, vertex.Length + 1);
                    vertex[vertex.Length - 1] = vertex[0];
                }
                this.IsClosedPolyLine = true;
            }
            BuferFloat = vertex;
            EntitType = EntityType.solidline;
        }

        /// <summary>
        /// Reads always return richline, whatever the constructors assign through the base setter.
        /// </summary>
        public override EntityType EntitType
        {
            get
            {
                return (EntityType.richline);
            }
        }

        public RichLine(Vector3f p1, Vector3f p2, Color color, int factor, ushort pattern)
        {
            this.EntitType = EntityType.richline;
            this.BuferFloat = new Vector3f[] { p1, p2 };
            this.Color = color;
            this.Factor = factor;
            this.Pattern = pattern;
        }

        public override void SetRichLine()
        {
        }

        /// <summary>
        /// Copies only the first two points into a new two-element array, and the result is left
        /// open.
        /// </summary>
        public static RichLine CreateLinedEntityFromTwopoints(Vector3f[] vertex)
        {
            return new RichLine(new Vector3f[] { vertex[0], vertex[1] });
        }

        /// <summary>
        /// Overwrites slots 0 and 1 in place, so the buffer must already hold two points, as the
        /// two-point constructors ensure.
        /// </summary>
        public void Update(Vector3f p1, Vector3f p2, Color color)
        {
            this.BuferFloat[0] = p1;
            this.BuferFloat[1] = p2;
            this.Color = color;
            this.zentezo_CreateList();
        }
        public bool EnableLineStipple
        {
            set
            {
                enablelinestiple = value;
            }
            get
            {
                return enablelinestiple;
            }
        }
    }

    /// <summary>
    /// Double-precision counterpart of RichLine built on LinedEntityCad, with the same Factor,
    /// Pattern and stipple settings, plus selection handling that rebuilds the display list.
    /// </summary>
    public class RichLineCad : LinedEntityCad
    {
        private int factor; private ushort pattern;
        [ZENTEZOEntityProperty(ZENTEZO.Graphics.Drawing.Entities.PropertyType.Linesettings, "Factor", 44)]
        public int Factor { get => factor; set => factor = value; }
        [ZENTEZOEntityProperty(ZENTEZO.Graphics.Drawing.Entities.PropertyType.Linesettings, "Pattern", 44)]
        public ushort Pattern { get => pattern; set => pattern = value; }

        private bool enablelinestiple;
        public RichLineCad(Vector3d p1, Vector3d p2, Color color)
        {
            this.BuferDouble = new Vector3d[] { p1, p2 };
            this.Color = color;
            this.EntitType = EntityType.richlinecad;
        }

        public RichLineCad(Vector3d p1, Vector3d p2)
        {
            this.BuferDouble = new Vector3d[] { p1, p2 };
            this.EntitType = EntityType.richlinecad;
        }

        public RichLineCad(Vector3d[] p1, int[] index)
        {
            BuferDouble = p1;
            Indexes = index;
            this.EntitType = EntityType.richlinecad;
        }

        /// <summary>
        /// Reads always return richlinecad, whatever the constructors assign.
        /// </summary>
        public override EntityType EntitType
        {
            get
            {
                return (EntityType.richlinecad);
            }
        }

        public RichLineCad(Vector3d p1, Vector3d p2, Color color, int factor, ushort pattern)
        {
            this.EntitType = EntityType.richlinecad;
            this.BuferDouble = new Vector3d[] { p1, p2 };
            this.Color = color;
            this.Factor = factor;
            this.Pattern = pattern;
        }

        /// <summary>
        /// Passes straight through to the layer held by LinedEntityCad.
        /// </summary>
        public override DxfLayer Layer { get { return base.Layer; } set { base.Layer = value; } }


        private void get_LayerColor()
        {

        }

        /// <summary>
        /// Like CreateLinedEntityFromTwopoints, reads only the first two points of the array.
        /// </summary>
        public static RichLineCad CreateLinedEntityFromPointsArray(Vector3d[] vertex)
        {
            return new RichLineCad(vertex[0], vertex[1]);
        }

        public static RichLineCad CreateLinedEntityFromTwopoints(Vector3d[] vertex)
        {
            return new RichLineCad(vertex[0], vertex[1]);
        }

        public override void SetRichLine()
        {
        }

        public void Update(Vector3d p1, Vector3d p2, Color color)
        {
            this.BuferDouble[0] = p1;
            this.BuferDouble[1] = p2;
            this.Color = color;
            this.zentezo_CreateList();
        }

        /// <summary>
        /// Rebuilds the display list after the base selection call.
        /// </summary>
        public override void Select(Color? color, Color? edgecolor, SelectMode mode = SelectMode.Selected)
        {
            base.Select(color, edgecolor, mode);
            this.zentezo_CreateList();
        }

        /// <summary>
        /// The display list is rebuilt only when the entity is not still highlighted; otherwise the
        /// existing list is left in place.
        /// </summary>
        public override void UnSelect()
        {
            base.UnSelect();
            if (this.Highlighted == false) { this.zentezo_CreateList(); }
        }

        public bool EnableLineStipple
        {
            set
            {
                enablelinestiple = value;
            }
            get
            {
                return enablelinestiple;
            }
        }
    }
    #endregion LINESMOOTH

    public class Text3D : LinedEntity
    {

        /// <summary>
        /// The normal is the cross product of v1 and v2, computed with OpenTK; the outline points
        /// come from Text2Three.
        /// </summary>
        public Text3D(string Text, float size, Vector3f origin, Vector3f v1, Vector3f v2, Color renk)
        {
            this.EntitType = EntityType.text3D;

            this.Color = renk;

            var a = new OpenTK.Vector3(v1.X, v1.Y, v1.Z);
            var b = new OpenTK.Vector3(v2.X, v2.Y, v2.Z);
            var res = OpenTK.Vector3.Cross(a, b);
            this.Normal = new Vector3f(res.X, res.Y, res.Z);
            Text2Three text = new Text2Three(Text, size, origin, 0, renk, 50);

            // Text2Three's Buffer holds flat x,y,z triples, so a buffer of 9 values gives 3
            // points, each value cast to float.
            Vector3f[] points = new Vector3f[text.Buffer.Length / 3];
            int j = 0;
            for (int i = 0; i < text.Buffer.Length; i += 3)
            {
                points[j] = new Vector3f((float)text.Buffer[i], (float)text.Buffer[i + 1], (float)text.Buffer[i + 2]);
                j++;
            }
            this.BuferFloat = points;
        }

        public void update(string Text, float size, Vector3f origin, Vector3f v1, Vector3f v2)
        {
            // Clears the buffer before regenerating; this method leaves the entity's Color
            // unchanged.
            this.BuferFloat = new Vector3f[0];

            var a = new OpenTK.Vector3(v1.X, v1.Y, v1.Z);
            var b = new OpenTK.Vector3(v2.X, v2.Y, v2.Z);
            var res = OpenTK.Vector3.Cross(a, b);
            this.Normal = new Vector3f(res.X, res.Y, res.Z);

            Text2Three text = new Text2Three(Text, size, origin, 0, Color.Red, 50);

            Vector3f[] points = new Vector3f[text.Buffer.Length / 3];
            int j = 0;
            for (int i = 0; i < text.Buffer.Length; i += 3)
            {
                points[j] = new Vector3f((float)text.Buffer[i], (float)text.Buffer[i + 1], (float)text.Buffer[i + 2]);
                j++;
            }
            this.BuferFloat = points;
            zentezo_CreateList();
        }

        protected internal override void CreateList(EntityContainer container)
        {
            base.CreateList(container);
        }

        /// <summary>
        /// Returns null for this entity rather than exposing the buffer.
        /// </summary>
        public override Vector3f[] Points
        {
            get
            {
                return null;
            }
        }

    }

    public class Text3DRoundBound : LinedEntity
    {

        private FontFamily Font;
        private Vector3f getRotundBoundPoint(Vector3f b, Vector3f e, float h, float i)
        {
            double cita = Math.Atan((e.Y - b.Y) / (e.X - b.X));
            double x = 2 * h * Math.Cos(cita);
            double y = 2 * h * Math.Sin(cita);
            return new Vector3f((float)x, (float)y, 0);
        }
        private SurfaceEntities.HorizontalAling haling = SurfaceEntities.HorizontalAling.Center;
        private SurfaceEntities.VerticalAling valing = SurfaceEntities.VerticalAling.Center;
        /// <summary>
        /// Text3DSurface gets the font, alignment and elipsstep, with a base direction fixed on the
        /// X axis and a normal from the cross product of v1 and v2; each three values of its Buffer
        /// become one point.
        /// </summary>
        public Text3DRoundBound(string Text, float size, Vector3f origin, Vector3f v1, Vector3f v2, Color renk, int elipsstep, FontFamily font, SurfaceEntities.HorizontalAling horaling = SurfaceEntities.HorizontalAling.Center, SurfaceEntities.VerticalAling veraling = SurfaceEntities.VerticalAling.Center)
        {
            this.Font = font;
            this.haling = horaling;
            this.valing = veraling;
            this.EntitType = EntityType.text3DRoundBound;
            OpenTK.Vector3 basedir = new OpenTK.Vector3(1, 0, 0);
            var normal = OpenTK.Vector3.Cross(new OpenTK.Vector3(v1.X, v1.Y, v1.Z), new OpenTK.Vector3(v2.X, v2.Y, v2.Z));
            this.Color = renk;
            Text3DSurface text = new Text3DSurface(Text, size, origin, normal, basedir, elipsstep, renk, font, this.haling, this.valing);
            Vector3f[] points = new Vector3f[text.Buffer.Length / 3];
            int j = 0;
            for (int i = 0; i < text.Buffer.Length; i += 3)
            {
                points[j] = new Vector3f((float)text.Buffer[i], (float)text.Buffer[i + 1], (float)text.Buffer[i + 2]);
                j++;
            }
            this.BuferFloat = points;
        }

        /// <summary>
        /// A change here affects the outline only on the next update call, which reads these
        /// fields.
        /// </summary>
        public SurfaceEntities.HorizontalAling HorizontalAling { get => haling; set => haling = value; }
        public SurfaceEntities.VerticalAling VerticalAling { get => valing; set => valing = value; }

        /// <summary>
        /// Rebuilds with the font given at construction and the current Color and alignment, then
        /// refreshes the display list.
        /// </summary>
        public void update(string Text, float size, Vector3f origin, Vector3f v1, Vector3f v2, int elipsstep)
        {
            this.BuferFloat = new Vector3f[] { };
            OpenTK.Vector3 basedir = new OpenTK.Vector3(1, 0, 0);
            OpenTK.Vector3 normal = OpenTK.Vector3.Cross(new OpenTK.Vector3(v1.X, v1.Y, v1.Z), new OpenTK.Vector3(v2.X, v2.Y, v2.Z));
            Text3DSurface text = new Text3DSurface(Text, size, origin, normal, basedir, elipsstep, Color, this.Font, this.haling, this.valing);
            Vector3f[] points = new Vector3f[text.Buffer.Length / 3];
            int j = 0;
            for (int i = 0; i < text.Buffer.Length; i += 3)
            {
                points[j] = new Vector3f((float)text.Buffer[i], (float)text.Buffer[i + 1], (float)text.Buffer[i + 2]);
                j++;
            }
            this.BuferFloat = points;
            zentezo_CreateList();
        }

    }
}
