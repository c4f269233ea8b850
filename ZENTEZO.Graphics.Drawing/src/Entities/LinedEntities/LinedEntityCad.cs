/*
 * Turns line geometry held as double-precision points in BuferDouble into DXF entities for a
 * DxfModel. CreateDxfObjectInner picks the DXF shape from EntitType: a single line, a chain of
 * segments, or a point, line or polyline chosen by point count. It then puts the Layer on every
 * entity it made. The constructors store the points and set EntitType to cadline.
 */
using System;
using System.Drawing;
using Color = System.Drawing.Color;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Cad.Model;
using ZENTEZO.Graphics;
using OpenTK.Graphics.OpenGL4;

namespace ZENTEZO.Graphics.Drawing.Entities.LinedEntities
{
    [Serializable]
    public class LinedEntityCad : LinedEntity
    {
        public bool IsCadBlackBackground = false;
        private DxfLayer layer = null;
        /// <summary>
        /// With cadline set, CreateDxfObjectInner emits one DxfLine from the first two points.
        /// </summary>
        public LinedEntityCad() { EntitType = EntityType.cadline; }
        public LinedEntityCad(Vector3d p1, Vector3d p2)
        {
            this.EntitType = ZENTEZO.Graphics.Drawing.Entities.EntityType.cadline;
            this.BuferDouble = new Vector3d[] { p1, p2 };
        }
        public LinedEntityCad(Vector3d p1, Vector3d p2, Color renk)
        {
            this.EntitType = ZENTEZO.Graphics.Drawing.Entities.EntityType.cadline;
            this.BuferDouble = new Vector3d[] { p1, p2 };
            this.Color = renk;
        }
        public LinedEntityCad(Vector3d[] vertex, int[] index) { BuferDouble = vertex; this.EntitType = ZENTEZO.Graphics.Drawing.Entities.EntityType.cadline; }
        public LinedEntityCad(Vector3d[] vertex, bool closedpolygon = false)
        {
            BuferDouble = vertex;
            this.EntitType = ZENTEZO.Graphics.Drawing.Entities.EntityType.cadline;
        }

        /// <summary>
        /// CreateDxfObjectInner assigns this value to every entity it returns.
        /// </summary>
        public virtual DxfLayer Layer { get { return this.layer; } set { this.layer = value; } }

        private void UpdateBufer()
        {
        }

        public Vector3d[] BuferDouble { get; set; }

        /// <summary>
        /// Builds DXF entities from BuferDouble according to EntitType, and returns null when no
        /// case produces any.
        /// </summary>
        protected override DxfEntity[] CreateDxfObjectInner(DxfModel model, double scale=1)
        {
            DxfEntity[] entities = null;
            switch (EntitType)
            {
                case ZENTEZO.Graphics.Drawing.Entities.EntityType.cadline:
                    DxfLine line = new DxfLine();
                    // Only the first two points are used; extra points are ignored, and fewer than
                    // two throw on indexing.
                    line.Start = BuferDouble[0];
                    line.End = BuferDouble[1];
                    entities = new DxfEntity[] { line };
                    break;
                case ZENTEZO.Graphics.Drawing.Entities.EntityType.line:

                    break;
                case ZENTEZO.Graphics.Drawing.Entities.EntityType.polygonline:

                    // n points become n-1 segments, each joining a point to the next; for example,
                    // five points give four lines. At least one point is needed, because an empty
                    // buffer asks for an array of size -1.
                    entities = new DxfEntity[this.BuferDouble.Length - 1];
                    for (int i = 0; i < this.BuferDouble.Length - 1; i++)
                    {
                        DxfLine ln = new DxfLine();
                        ln.Start = this.BuferDouble[i];
                        ln.End = this.BuferDouble[i + 1];
                        entities[i] = ln;
                    }
                    break;
                case ZENTEZO.Graphics.Drawing.Entities.EntityType.polyline:

                    // Same segment chain as polygonline: each consecutive pair of points becomes
                    // one DxfLine.
                    entities = new DxfEntity[this.BuferDouble.Length - 1];
                    for (int i = 0; i < this.BuferDouble.Length - 1; i++)
                    {
                        DxfLine ln = new DxfLine();
                        ln.Start = this.BuferDouble[i];
                        ln.End = this.BuferDouble[i + 1];
                        entities[i] = ln;
                    }
                    break;
                case EntityType.cadlwpolyline:
                    // The shape follows the point count: none leaves the result null, one gives a
                    // DxfPoint, two a DxfLine, and three or more a DxfPolyline.
                    switch (this.BuferDouble.Length)
                    {
                        case 0:
                            break;
                        case 1:
                            DxfPoint point = new DxfPoint();
                            point.Center = this.BuferDouble[0];
                            entities = new DxfEntity[] { point };
                            break;
                        case 2:
                            DxfLine line2 = new DxfLine();
                            line2.Start = BuferDouble[0];
                            line2.End = BuferDouble[1];
                            entities = new DxfEntity[] { line2 };
                            break;
                        default:
                            // The polyline takes its closed flag from IsClosedPolyLine and gets
                            // one Vertex per point, in buffer order.
                            DxfPolyline polyline3 = new DxfPolyline(this.IsClosedPolyLine);
                            Vertex[] vertexes = new Vertex[this.BuferDouble.Length];
                            for (int i = 0; i < vertexes.Length; i++)
                            {
                                var vert = new Vertex();
                                vert.Position = this.BuferDouble[i];
                                vertexes[i] = vert;
                            }
                            polyline3.Vertices = vertexes;
                            entities = new DxfEntity[] { polyline3 };
                            break;
                    }
                    break;
                case ZENTEZO.Graphics.Drawing.Entities.EntityType.rectanglerline:

                    // A rectangle outline whose fifth point repeats the first gives four lines
                    // here, one per side.
                    entities = new DxfEntity[this.BuferDouble.Length - 1];
                    for (int i = 0; i < this.BuferDouble.Length - 1; i++)
                    {
                        DxfLine ln = new DxfLine();
                        ln.Start = this.BuferDouble[i];
                        ln.End = this.BuferDouble[i + 1];
                        entities[i] = ln;
                    }

                    break;
            }
            // Skipped when nothing was made, so the null result passes through.
            if (entities != null)
                foreach (var entity in entities)
                    entity.Layer = Layer;
            return entities;
        }

        /// <summary>
        /// Reads only elements 0 and 1 of the array, which must hold at least two points.
        /// </summary>
        public static LinedEntityCad CreateLinedEntityFromTwopoints(Vector3d[] vertex)
        {
            return new LinedEntityCad(vertex[0], vertex[1]);
        }
    }
}
