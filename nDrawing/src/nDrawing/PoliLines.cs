/*
 * Keeps the polylines of a drawing in a collection tied to several database lists and the shared
 * Config list. Many Add overloads build a PoliLine from vertices, flat X and Y pairs or a first
 * point and then register it. Others register an empty polyline first and fill it afterwards, as
 * in AddRectange with doubles, AddCross, AddArc and AddEllipse. The arrow and rectangle helpers
 * turn points, directions and sizes into vertex lists, and AddArc and AddEllipse catch any failure
 * while filling and take the half-built polyline out again. Remove and Clear detach polylines, and
 * the indexer, Last, Count and the enumerator read the own list.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nDrawing
{
    [Serializable]
    public partial class PoliLines
    {
        AllEntityCollections AEC;

        internal PoliLines(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }

        /// <summary>
        /// Sets each entity's back-reference to the given collection, without touching this
        /// instance's own list.
        /// </summary>
        internal void AssignOwner(PoliLines poliLines, List<Entity> innerList)
        {
            foreach (Entity item in innerList) item.PoliLines = poliLines;
        }

        /// <summary>
        /// Here AEC is the Entities parameter, which hides the field of the same name.
        /// </summary>
        internal void Register(PoliLine poliLine, Entities AEC)
        {
            AEC.Add(poliLine);
            innerList.Add(poliLine);
            poliLine.PoliLines = this;
            AEC.Config.List.Add(poliLine);
        }

        public PoliLine Add(bool Closed)
        {
            PoliLine poliLine = new PoliLine();
            poliLine.Closed = Closed;
            return Add(poliLine);
        }

        /// <summary>
        /// The same oran value is passed with every vertex, and the vertices are added in list
        /// order.
        /// </summary>
        public PoliLine Add(IList<Vec2> koseler, double oran, bool Closed)
        {
            PoliLine poliLine = new PoliLine();
            poliLine.Closed = Closed;
            foreach (Vec2 item in koseler) poliLine.Add(item, oran);
            return Add(poliLine);
        }

        public PoliLine Add(IList<Vec2> koseler, bool Closed)
        {
            PoliLine poliLine = new PoliLine();
            poliLine.Closed = Closed;
            foreach (Vec2 item in koseler) poliLine.Add(item);
            return Add(poliLine);
        }

        public PoliLine Add(bool Closed, params double[] koselerXY)
        {
            PoliLine poliLine = new PoliLine();
            poliLine.Closed = Closed;
            // Values are read as pairs, so [0,0,5,0,5,5] gives (0,0), (5,0) and (5,5); an odd
            // count makes the last i + 1 run past the array and throw IndexOutOfRangeException
            // before the polyline is registered.
            for (int i = 0; i < koselerXY.Length; i += 2) poliLine.Add(koselerXY[i + 0], koselerXY[i + 1]);
            return Add(poliLine);
        }

        public PoliLine Add(bool Closed, params Vec2[] koseler)
        {
            PoliLine poliLine = new PoliLine();
            poliLine.Closed = Closed;
            foreach (Vec2 item in koseler) poliLine.Add(item);
            return Add(poliLine);
        }

        public PoliLine Add()
        {
            PoliLine poliLine = new PoliLine();
            return Add(poliLine);
        }

        /// <summary>
        /// The first vertex is added before Closed is set, and the polyline is registered with only
        /// that one vertex.
        /// </summary>
        public PoliLine Add(Vec2 FirstPnt, bool Closed)
        {
            PoliLine poliLine = new PoliLine();
            poliLine.Add(FirstPnt);
            poliLine.Closed = Closed;
            return Add(poliLine);
        }

        public PoliLine AddArrow3(double EndX, double EndY, double Start2EndX, double Start2EndY, double EndArrSize, bool Close)
        {
            // The start is End minus Start2End; with End (10,0) and Start2End (4,0) the arrow runs
            // from (6,0) to (10,0).
            return AddArrow(EndX - Start2EndX, EndY - Start2EndY, EndX, EndY, EndArrSize, Close);
        }

        public PoliLine AddArrow3(Vec2 End, Vec2 Start2End, double EndArrSize, bool Close)
        {
            return AddArrow(End - Start2End, End, EndArrSize, Close);
        }

        public PoliLine AddArrow(double StartX, double StartY, double EndX, double EndY, double EndArrSize, bool Close)
        {
            return AddArrow(new Vec2(StartX, StartY), new Vec2(EndX, EndY), EndArrSize, Close);
        }

        public PoliLine AddArrow(Vec2 Start, Vec2 End, double EndArrSize, bool Close, double ArrawHeadRatio = 0.2)
        {
            // New() supplies the polyline to fill, and Last then reads it back from this
            // collection's list, so this relies on New() having just appended it there.
            AddArrow(Add(), Start, End, EndArrSize, Close, ArrawHeadRatio);
            return Last;
        }

        /// <summary>
        /// Any vertices already in pl are cleared first. The vertex order is start, one barb, tip,
        /// other barb, plus the start again when Close is set.
        /// </summary>
        public static void AddArrow(PoliLine pl, Vec2 Start, Vec2 End, double EndArrSize, bool Close, double ArrawHeadRatio = 0.2)
        {
            Vec2 e = End, s = Start, dirStart2End = (e - s).Norm();

            pl.Clear();
            pl.Closed = Close;
            pl.Add(s);
            // Each barb sits EndArrSize back from the tip along the direction and EndArrSize *
            // ArrawHeadRatio / 2 to the side; for (0,0) to (10,0) with size 2 and ratio 0.2 the
            // barbs lie at x = 8, 0.2 off the axis on either side.
            pl.Add(e - dirStart2End * EndArrSize + dirStart2End.Vcw() * EndArrSize * ArrawHeadRatio / 2);
            pl.Add(e);
            pl.Add(e - dirStart2End * EndArrSize + dirStart2End.Vccw() * EndArrSize * ArrawHeadRatio / 2);
            if (Close) pl.Add(s);
        }

        public PoliLine AddRectange(double Pnt1X, double Pnt1Y, double Pnt2X, double Pnt2Y)
        {
            // The closed polyline is registered while still empty, and the corners follow it as
            // p1, (p2x,p1y), p2, (p1x,p2y); (0,0) and (4,2) give (0,0), (4,0), (4,2) and (0,2).
            PoliLine p = Add(true);
            p.Add(Pnt1X, Pnt1Y);
            p.Add(Pnt2X, Pnt1Y);
            p.Add(Pnt2X, Pnt2Y);
            p.Add(Pnt1X, Pnt2Y);
            return p;
        }

        /// <summary>
        /// Any failure while building the arc yields null, and the empty polyline added beforehand
        /// is removed from the collection again.
        /// </summary>
        public PoliLine AddArc(Vec2 Cent, double R, double StartInRad, double RotateInRad, int ParSa)
        {
            PoliLine poliline = null;
            try
            {
                poliline = Add(false);
                poliline.AppendArc(Cent, R, StartInRad, RotateInRad, ParSa);
                return poliline;
            }
            catch
            {
                // The bare catch takes every exception type; when Add itself fails, poliline is
                // still null and nothing has to be undone.
                if (poliline != null) { AEC.Entities.Remove(poliline); Remove(poliline); }
                return null;
            }
        }

        /// <summary>
        /// As with AddArc, a failure returns null and removes the already added empty polyline
        /// again.
        /// </summary>
        public PoliLine AddEllipse(Vec2 Cent, double Rx, double Ry, double StartInRad, double RotateInRad, int ParSa)
        {
            PoliLine poliline = null;
            try
            {
                // R is split into Rx and Ry here, and the other arguments, ParSa included, go on
                // unchanged to the polyline's own AddEllipse.
                poliline = Add(false);
                poliline.AddEllipse(Cent, Rx, Ry, StartInRad, RotateInRad, ParSa);
                return poliline;
            }
            catch
            {
                if (poliline != null) { AEC.Entities.Remove(poliline); Remove(poliline); }
                return null;
            }
        }

        public PoliLine AddCross(double X, double Y, double Width)
        {
            // The empty polyline is registered first and only then filled by its own AddCross.
            PoliLine p = Add();
            p.AddCross(X, Y, Width);
            return p;
        }

        public PoliLine AddCross(Vec2 Center, double Width) => AddCross(Center.x, Center.y, Width);

        public PoliLine AddRectange(Vec2 Pnt1, Vec2 Pnt2)
        {
            // Unlike the double overload, this one fills the polyline before registering it, with
            // the same corner order.
            PoliLine poliline = new PoliLine();
            poliline.Closed = true;
            poliline.Add(Pnt1.x, Pnt1.y);
            poliline.Add(Pnt2.x, Pnt1.y);
            poliline.Add(Pnt2.x, Pnt2.y);
            poliline.Add(Pnt1.x, Pnt2.y);
            return Add(poliline);
        }

        public PoliLine AddRectange(Vec2 Center, Vec2 DirXNorm, double w, double h)
        {
            // dirX and dirY are half extents; with DirXNorm (1,0), w 4 and h 2 they have lengths 2
            // and 1. A DirXNorm that is not of unit length scales both sides by its length.
            Vec2 dirX = DirXNorm * w / 2, dirY = DirXNorm.Vcw() * h / 2;
            // The four corners are built from both half extents, so the rotation is kept.
            return Add(true, Center - dirX - dirY, Center + dirX - dirY, Center + dirX + dirY, Center - dirX + dirY);
        }

        public PoliLine AddRectange(Vec2 Pnt1, Vec2 Pnt2, double w)
        {
            // The center is the midpoint, the side along the segment is (Pnt1 - Pnt2).Length and w
            // becomes the other side; (0,0) and (10,0) with w 2 give a 10 by 2 rectangle centered
            // at (5,0).
            Vec2 DirXNorm = (Pnt1 - Pnt2).Norm();
            return AddRectange((Pnt1 + Pnt2) / 2, DirXNorm, (Pnt1 - Pnt2).Length, w);
        }

        public void Remove(Entity item)
        {
            // The cast throws InvalidCastException for other entity types; with a database
            // present, this collection's own list is not changed here, only the database lists and
            // the shared list.
            if (!RemoveFromDatabase((PoliLine)item)) innerList.Remove(item);
            AEC.Config.List.Remove(item);
        }

        internal bool RemoveFromDatabase(PoliLine b)
        {
            if (b.database == null) return false;
            // Each of the four database lists is tried in turn, so the polyline is taken out of
            // whichever of them holds it.
            b.database.Line.innerList.Remove(b);
            b.database.Arrows.innerList.Remove(b);
            b.database.Polyline2ds.innerList.Remove(b);
            b.database.Polyline3ds.innerList.Remove(b);
            return true;
        }

        /// <summary>
        /// Indexing, Last and Count use this collection's own list.
        /// </summary>
        public PoliLine this[int No] => (PoliLine)innerList[No];

        public PoliLine Last { get => (PoliLine)innerList.Last(); set => Add(value); }

        public int Count => innerList.Count;

        public void Clear()
        {
            // Each entity leaves the database and the shared list before the own list is emptied
            // after the loop; the loop walks a copy, since the database list may be this one.
            foreach (var entity in innerList.ToList())
            {
                RemoveFromDatabase((PoliLine)entity);
                AEC.Config.List.Remove(entity);
            }
            innerList.Clear();
        }

        public override string ToString() => "PoliLines # " + innerList.Count;

        public System.Collections.Generic.IEnumerator<PoliLine> GetEnumerator()
        {
            foreach (PoliLine e in innerList) yield return e;
        }


    }
}
