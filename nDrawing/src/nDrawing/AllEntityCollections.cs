using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace nDrawing
{
    /// <summary>
    /// The drawing's entity store: one collection per entity kind, the plain list of all entities
    /// (Entities), the shared list that every kind registers in (Config.List), and the formats
    /// (layers, text and dimension styles) of the drawing that owns it.
    /// </summary>
    [Serializable]
    public partial class AllEntityCollections
    {
        /// <summary>
        /// Settings shared by all collections of the store; List holds every registered entity in
        /// the order of registration.
        /// </summary>
        [Serializable]
        public class Configuration
        {
            public List<Entity> List = new List<Entity>();
        }

        /// <summary>
        /// Tags written with the entities of the last loaded DXF file; set by DrawingBase.LoadDXF.
        /// </summary>
        public static string[] AllTags;

        public Configuration Config = new Configuration();
        /// <summary>
        /// The formats the entities draw with: layers, text styles, dimension styles.
        /// </summary>
        public DrawingFormats Format;
        /// <summary>
        /// What the store belongs to when it is not a drawing, e.g. a block.
        /// </summary>
        public object EntityCollectionBase;

        public Entities Entities;
        public Points Points;
        public Lines Lines;
        public PoliLines PoliLines;
        public Circles Circles;
        public Arcs Arcs;
        public Texts Texts;
        public Dimensions Dimensions;
        public Inserts Inserts;
        public Blocks Blocks;

        public DrawingBase MyDrawingBase => Format as DrawingBase;
        public Layers Layers => Format.Layers;
        public TextStyles TextStyles => Format.TextStyles;
        public DimStyles DimStyles => Format.DimStyles;

        public AllEntityCollections(DrawingFormats Format)
        {
            this.Format = Format;
            Entities = new Entities(this);
            Points = new Points(this);
            Lines = new Lines(this);
            PoliLines = new PoliLines(this);
            Circles = new Circles(this);
            Arcs = new Arcs(this);
            Texts = new Texts(this);
            Dimensions = new Dimensions(this);
            Inserts = new Inserts(this);
            Blocks = new Blocks(this);
        }

        public Line AddLine(double X1, double Y1, double X2, double Y2) => Lines.Add(X1, Y1, X2, Y2);
        public Line AddLine(Vec2 P1, Vec2 P2) => Lines.Add(P1, P2);
        public Text AddText(double X, double Y, string s) => Texts.Add(X, Y, s);
        public Text AddText(Vec2 v, string s) => Texts.Add(v, s);
    }

    /// <summary>
    /// Plain list of entities; the entities of a drawing or of a block.
    /// </summary>
    [Serializable]
    public partial class Entities : List<Entity>
    {
        public AllEntityCollections AEC;
        /// <summary>
        /// The block (or other holder) the list belongs to, when it is not a drawing's list.
        /// </summary>
        public object Owner;

        public AllEntityCollections.Configuration Config => AEC.Config;

        public Entities(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }
        /// <summary>
        /// A copy of source's list; with Deep each entity is copied too.
        /// </summary>
        public Entities(Entities source, bool Deep)
            : base(Deep ? source.Select(e => e.CopyTo(0, 0)) : source)
        {
            AEC = source.AEC;
            Owner = source.Owner;
        }

        public void AddEntityList(IEnumerable<Entity> list)
        {
            if (list != null) AddRange(list);
        }

        public Entities Clone() => new Entities(this, false);

        public void AddExtremesTo(ref Vec2[] Extrms)
        {
            foreach (Entity e in this) Entity.AddExtremesTo(ref Extrms, e.Bounds());
        }
    }

    [Serializable]
    public partial class Points
    {
        AllEntityCollections AEC;
        internal List<Entity> innerList = new List<Entity>();

        internal Points(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }
        internal Points(Points source)
        {
            AEC = source.AEC;
            innerList = new List<Entity>(source.innerList);
        }

        public Point Add(Point point)
        {
            AEC.Entities.Add(point);
            innerList.Add(point);
            AEC.Config.List.Add(point);
            return point;
        }

        public int Count => innerList.Count;
        public Points Clone() => new Points(this);
        public void ScaleAll(double Factor) { foreach (Entity e in innerList) e.Scale(0, 0, Factor); }
        public void AddExtremesTo(ref Vec2[] Extrms) { foreach (Entity e in innerList) Entity.AddExtremesTo(ref Extrms, e.Bounds()); }
        public IEnumerator<Point> GetEnumerator()
        {
            foreach (Point e in innerList) yield return e;
        }
    }

    [Serializable]
    public partial class Lines
    {
        AllEntityCollections AEC;
        internal List<Entity> innerList = new List<Entity>();

        internal Lines(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }
        internal Lines(Lines source)
        {
            AEC = source.AEC;
            innerList = new List<Entity>(source.innerList);
        }

        public Line Add(double X1, double Y1, double X2, double Y2) => Add(new Line(X1, Y1, X2, Y2, AEC));
        public Line Add(Vec2 P1, Vec2 P2) => Add(P1.X, P1.Y, P2.X, P2.Y);
        public Line Add(Line line)
        {
            AEC.Entities.Add(line);
            innerList.Add(line);
            AEC.Config.List.Add(line);
            return line;
        }

        public void Remove(Entity item)
        {
            innerList.Remove(item);
            AEC.Config.List.Remove(item);
        }

        public Line this[int No] => (Line)innerList[No];
        public int Count => innerList.Count;
        public Lines Clone() => new Lines(this);
        public void ScaleAll(double Factor) { foreach (Entity e in innerList) e.Scale(0, 0, Factor); }
        public void AddExtremesTo(ref Vec2[] Extrms) { foreach (Entity e in innerList) Entity.AddExtremesTo(ref Extrms, e.Bounds()); }
        public override string ToString() => "Lines # " + innerList.Count;
        public IEnumerator<Line> GetEnumerator()
        {
            foreach (Line e in innerList) yield return e;
        }
    }

    /// <summary>
    /// The blocks of a drawing, found by name.
    /// </summary>
    [Serializable]
    public class Blocks : List<Block>
    {
        internal AllEntityCollections AEC;
        public DrawingBase MyDrawingBase => AEC?.MyDrawingBase;

        internal Blocks(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }
        internal Blocks(Blocks source) : base(source)
        {
            AEC = source.AEC;
        }

        public Block this[string Name] => Find(b => b.Name == Name);

        public Block Add(string Name)
        {
            Block b = new Block(this, Name);
            Add(b);
            return b;
        }

        public Blocks Clone() => new Blocks(this);
        public void ScaleAll(double Factor) { foreach (Block b in this) foreach (Entity e in b.Entities) e.Scale(0, 0, Factor); }
    }
}
