using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace nDrawing
{
    public partial class Texts
    {
        internal List<Entity> innerList = new List<Entity>();

        internal Texts(Texts source)
        {
            AEC = source.AEC;
            innerList = new List<Entity>(source.innerList);
            TextStyleIndex = source.TextStyleIndex;
        }

        /// <summary>
        /// Registers the entity in this collection, the store's entity list and its shared list.
        /// </summary>
        public Text Add(Text item)
        {
            item.SetAEC(AEC);
            Register(item, AEC.Entities);
            return item;
        }

        public Texts Clone() => new Texts(this);
        public void ForEach(Action<Text> action)
        {
            foreach (Text e in innerList.ToList()) action(e);
        }
        public void AddExtremesTo(ref Vec2[] Extrms)
        {
            foreach (Entity e in innerList) Entity.AddExtremesTo(ref Extrms, e.Bounds());
        }
        public void ScaleAll(double Factor)
        {
            foreach (Entity e in innerList) e.Scale(0, 0, Factor);
        }
        /// <summary>
        /// The drawing's text styles; TextStyleIndex is the active one.
        /// </summary>
        public TextStyles TextStyles => AEC.TextStyles;
        public int TextStyleIndex;
        public void AddLast(Entity item) => Add((Text)item);
    }
    public partial class Circles
    {
        internal List<Entity> innerList = new List<Entity>();

        internal Circles(Circles source)
        {
            AEC = source.AEC;
            innerList = new List<Entity>(source.innerList);
            Cir2PolyCount = source.Cir2PolyCount;
        }

        /// <summary>
        /// Registers the entity in this collection, the store's entity list and its shared list.
        /// </summary>
        public Circle Add(Circle item)
        {
            item.SetAEC(AEC);
            Register(item, AEC.Entities);
            return item;
        }

        public Circles Clone() => new Circles(this);
        public void ForEach(Action<Circle> action)
        {
            foreach (Circle e in innerList.ToList()) action(e);
        }
        public void AddExtremesTo(ref Vec2[] Extrms)
        {
            foreach (Entity e in innerList) Entity.AddExtremesTo(ref Extrms, e.Bounds());
        }
        public void ScaleAll(double Factor)
        {
            foreach (Entity e in innerList) e.Scale(0, 0, Factor);
        }
        /// <summary>
        /// Number of segments a circle is drawn with as a polygon.
        /// </summary>
        public uint Cir2PolyCount = 32;
    }
    public partial class Arcs
    {
        internal List<Entity> innerList = new List<Entity>();

        internal Arcs(Arcs source)
        {
            AEC = source.AEC;
            innerList = new List<Entity>(source.innerList);
        }

        /// <summary>
        /// Registers the entity in this collection, the store's entity list and its shared list.
        /// </summary>
        public Arc Add(Arc item)
        {
            item.SetAEC(AEC);
            Register(item, AEC.Entities);
            return item;
        }

        public Arcs Clone() => new Arcs(this);
        public void ForEach(Action<Arc> action)
        {
            foreach (Arc e in innerList.ToList()) action(e);
        }
        public void AddExtremesTo(ref Vec2[] Extrms)
        {
            foreach (Entity e in innerList) Entity.AddExtremesTo(ref Extrms, e.Bounds());
        }
        public void ScaleAll(double Factor)
        {
            foreach (Entity e in innerList) e.Scale(0, 0, Factor);
        }
    }
    public partial class PoliLines
    {
        internal List<Entity> innerList = new List<Entity>();

        internal PoliLines(PoliLines source)
        {
            AEC = source.AEC;
            innerList = new List<Entity>(source.innerList);
        }

        /// <summary>
        /// Registers the entity in this collection, the store's entity list and its shared list.
        /// </summary>
        public PoliLine Add(PoliLine item)
        {
            item.SetAEC(AEC);
            Register(item, AEC.Entities);
            return item;
        }

        public PoliLines Clone() => new PoliLines(this);
        public void ForEach(Action<PoliLine> action)
        {
            foreach (PoliLine e in innerList.ToList()) action(e);
        }
        public void AddExtremesTo(ref Vec2[] Extrms)
        {
            foreach (Entity e in innerList) Entity.AddExtremesTo(ref Extrms, e.Bounds());
        }
        public void ScaleAll(double Factor)
        {
            foreach (Entity e in innerList) e.Scale(0, 0, Factor);
        }
    }
    public partial class Inserts
    {
        internal List<Entity> innerList = new List<Entity>();

        internal Inserts(Inserts source)
        {
            AEC = source.AEC;
            innerList = new List<Entity>(source.innerList);
            InsSpecials = new List<ScalableItem>(source.InsSpecials);
        }

        /// <summary>
        /// Registers the entity in this collection, the store's entity list and its shared list.
        /// </summary>
        public Insert Add(Insert item)
        {
            item.SetAEC(AEC);
            Register(item, AEC.Entities);
            return item;
        }

        public Inserts Clone() => new Inserts(this);
        public void ForEach(Action<Insert> action)
        {
            foreach (Insert e in innerList.ToList()) action(e);
        }
        public void AddExtremesTo(ref Vec2[] Extrms)
        {
            foreach (Entity e in innerList) Entity.AddExtremesTo(ref Extrms, e.Bounds());
        }
        public void ScaleAll(double Factor)
        {
            foreach (Entity e in innerList) e.Scale(0, 0, Factor);
        }
        /// <summary>
        /// Points of the inserts that keep their place when the drawing is scaled.
        /// </summary>
        public List<ScalableItem> InsSpecials = new List<ScalableItem>();
    }
    public partial class Dimensions
    {
        internal List<Entity> innerList = new List<Entity>();

        internal Dimensions(Dimensions source)
        {
            AEC = source.AEC;
            innerList = new List<Entity>(source.innerList);
            DimStyleIndex = source.DimStyleIndex;
            UnfitPos = source.UnfitPos;
        }

        /// <summary>
        /// Registers the entity in this collection, the store's entity list and its shared list.
        /// </summary>
        public Dimension Add(Dimension item)
        {
            item.SetAEC(AEC);
            Register(item, AEC.Entities);
            return item;
        }

        public Dimensions Clone() => new Dimensions(this);
        public void ForEach(Action<Dimension> action)
        {
            foreach (Dimension e in innerList.ToList()) action(e);
        }
        public void AddExtremesTo(ref Vec2[] Extrms)
        {
            foreach (Entity e in innerList) Entity.AddExtremesTo(ref Extrms, e.Bounds());
        }
        /// <summary>
        /// Scales the dimensions; with ChangeDimSc their styles' scale too.
        /// </summary>
        public void ScaleAll(double Factor, bool ChangeDimSc)
        {
            foreach (Entity e in innerList) e.Scale(0, 0, Factor);
            if (ChangeDimSc) foreach (DimStyle s in DimStyles) s.Scale(Factor, true);
        }
        /// <summary>
        /// The drawing's dimension styles; DimStyleIndex is the active one.
        /// </summary>
        public DimStyles DimStyles => AEC.DimStyles;
        public int DimStyleIndex;
    }
}
