using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Genel;

namespace nDrawing
{
    public abstract partial class Entity
    {
        /// <summary>
        /// An entity of no drawing yet; the collection it is added to gives it one.
        /// </summary>
        protected Entity()
            : this(null)
        {
        }
        internal void SetAEC(AllEntityCollections AEC) => this.AEC = AEC;
    }

    public partial class Line
    {
        public Line() { }
        public Line(double X1, double Y1, double X2, double Y2, AllEntityCollections AEC)
            : base(AEC)
        {
            Point1 = new Vec2(X1, Y1);
            Point2 = new Vec2(X2, Y2);
        }
        public double X1 => Point1.X;
        public double Y1 => Point1.Y;
        public double X2 => Point2.X;
        public double Y2 => Point2.Y;
    }

    public partial class Point
    {
        public Point() { }
    }

    public partial class Circle
    {
        public Circle() { }
        public Circle(AllEntityCollections AEC) : base(AEC) { }
        public Circle(AllEntityCollections AEC, double X, double Y, double R)
            : base(AEC)
        {
            Point1 = new Vec2(X, Y);
            this.R = R;
        }
        /// <summary>
        /// The centre, kept as a float point as the circle is drawn.
        /// </summary>
        public PointF Center
        {
            get => Point1.ToPointF;
            set => Point1 = new Vec2(value.X, value.Y);
        }
        public double YariCap => R;
    }

    public partial class Arc
    {
        public Arc() { }
        public Arc(AllEntityCollections AEC) : base(AEC) { }
        /// <summary>
        /// Arc about Center, from StartAngle to EndAngle in degrees.
        /// </summary>
        public Arc(Vec2 Center, double R, double StartAngle, double EndAngle)
        {
            Point1 = Center;
            this.R = R;
            AngStInRad = StartAngle * MathM.Deg2Radyan;
            AngEndInRad = EndAngle * MathM.Deg2Radyan;
        }
        public double Rad { get => R; set => R = value; }
        public double X => Point1.X;
        public double Y => Point1.Y;
        public double Radious => R;
        /// <summary>
        /// Start and end angle in degrees.
        /// </summary>
        public double Angle1 => AngStInRad / MathM.Deg2Radyan;
        public double Angle2 => AngEndInRad / MathM.Deg2Radyan;
    }

    public partial class Text
    {
        public Text() { }
        public Text(AllEntityCollections AEC, double X, double Y, string s)
            : base(AEC)
        {
            Point1 = new Vec2(X, Y);
            text = s;
            TextStyle = TextStyle.Styles["Romans"];
        }
        public string Content { get => text; set => text = value; }
        /// <summary>
        /// The four corners of the written text (Bounds4).
        /// </summary>
        protected override Vec2[] CommonBoundAlgorithm() => Bounds4();
        /// <summary>
        /// The insertion point as a float point.
        /// </summary>
        public PointF Insert
        {
            get => Point1.ToPointF;
            set => Point1 = new Vec2(value.X, value.Y);
        }
        public double X => Point1.X;
        public double Y => Point1.Y;
        public float StyleHeight => Height;
        /// <summary>
        /// Width factor of the text's style (1 without a style).
        /// </summary>
        public double Extension => TextStyle == null || TextStyle.WidthFactor == 0 ? 1 : TextStyle.WidthFactor;
    }

    [Flags]
    public enum PoliFlags
    {
        None = 0,
        /// <summary>
        /// The chain closes back to its first vertex.
        /// </summary>
        Closedm = 1,
    }

    public partial class PoliLine
    {
        public PoliLine() { }
        public PoliLine(AllEntityCollections AEC) : base(AEC) { }
        public PoliLine(IList<Vec2> Pnts)
        {
            foreach (Vec2 v in Pnts) Add(v);
        }
        /// <summary>
        /// The vertices; Bulges[i] is the bulge of the segment that starts at vertex i.
        /// </summary>
        public List<Vec2> Points => Pnts;
        public List<double> Bulges = new List<double>();
        public uint KoordCount => (uint)Pnts.Count;
        public PoliFlags Attributes => Closed ? PoliFlags.Closedm : PoliFlags.None;

        public void Add(Vec2 v) => Add(v, 0);
        public void Add(double X, double Y) => Add(new Vec2(X, Y), 0);
        public void Add(Vec2 v, double Bulge)
        {
            Pnts.Add(v);
            Bulges.Add(Bulge);
        }
        public void Clear()
        {
            Pnts.Clear();
            Bulges.Clear();
        }
        /// <summary>
        /// Appends ParSa + 1 points of the arc about Cent from StartInRad, turning RotateInRad.
        /// </summary>
        public void AppendArc(Vec2 Cent, double R, double StartInRad, double RotateInRad, int ParSa)
        {
            AddEllipse(Cent, R, R, StartInRad, RotateInRad, ParSa);
        }
        public void AddEllipse(Vec2 Cent, double Rx, double Ry, double StartInRad, double RotateInRad, int ParSa)
        {
            for (int i = 0; i <= ParSa; i++)
            {
                double a = StartInRad + RotateInRad * i / ParSa;
                Add(Cent + new Vec2(Rx * Math.Cos(a), Ry * Math.Sin(a)));
            }
        }
        /// <summary>
        /// A cross of two strokes Width long about (X, Y), drawn as one chain.
        /// </summary>
        public void AddCross(double X, double Y, double Width)
        {
            double w = Width / 2;
            Add(X - w, Y);
            Add(X + w, Y);
            Add(X, Y);
            Add(X, Y + w);
            Add(X, Y - w);
        }
    }

    public partial class Insert
    {
        public Insert() { }
        public Insert(AllEntityCollections AEC) : base(AEC) { }
        public string BlockName => Block?.Name;
        public double X => Point1.X;
        public double Y => Point1.Y;
        /// <summary>
        /// Rotation in degrees (RotInDer) and in radians.
        /// </summary>
        public double RotationAngle => RotInDer;
        public double RotationInRad { get => RotInDer * MathM.Deg2Radyan; set => RotInDer = value / MathM.Deg2Radyan; }
        public int LTScaleInsert;
        /// <summary>
        /// How the texts of the inserted block are placed across.
        /// </summary>
        public Justification TextJustHor = Justification.hor_center;

        /// <summary>
        /// True when the inserted block holds a text.
        /// </summary>
        internal bool HasTextAndInsert() => Block != null && Block.Entities.Any(e => e is Text);
        /// <summary>
        /// Gives the insert a block of its own (a copy under a free name) when another insert of
        /// the blocks uses the same block.
        /// </summary>
        internal void MakeUnique(Dimension Owner, Blocks Blocks)
        {
            if (Block == null || Blocks == null) return;
            string name = DrawingBase.BlokNameAr + Owner.GetHashCode().ToString("X");
            if (Block.Name == name) return;
            Block b = Blocks[name] ?? Blocks.Add(name);
            b.Entities.Clear();
            b.Entities.AddRange(Block.Entities);
            Block = b;
        }
        /// <summary>
        /// The hash of the inserted block's entities, kept to see when it changes.
        /// </summary>
        internal int BlockHash;
        internal void HashCodeUpdate()
        {
            BlockHash = Block == null ? 0 : Block.Entities.Aggregate(17, (h, e) => h * 31 + e.GetHashCode());
        }
    }

    public partial class Block : IEnumerable<Entity>
    {
        public string BlockName => Name;
        public int LTScaleInsert;
        public IEnumerator<Entity> GetEnumerator() => Entities.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => Entities.GetEnumerator();
    }
}
