/*
 * Edges of a shape model: each edge has up to two parent four-sided surfaces, neighbour links in
 * komşulist, division settings in Split and the curve it is drawn from. CreateCopy(CopyData) goes
 * through copinner, which builds a fresh EdgeLine with copied end points. FindConnectedEdges
 * splits a set of edges into groups joined end to end, with one breadth-first walk per group, and
 * records for each edge whether it was reached through an end point. IsConnected decides which
 * ends two edges share. Move does not move any points; it only stores a MoveInfo built from the
 * CopyData, and MoveInfo returns that value.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Updaters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Shapes
{
    public abstract partial class EdgeBase : ShapeBase, IcontainSplitInfo
    {
        public EdgeBase()
        {


        }


        /// <summary>
        /// Builds an independent EdgeLine. Both end points are new ShapePoints at the same
        /// positions, and copyparam copies the parameters. paraminfo and samepoint are assigned as
        /// they stand, and RefreshPosition runs last, once the points and Split are in place. An
        /// edge that is not an EdgeLine gives null.
        /// </summary>
        protected EdgeBase copinner()
        {
            EdgeBase newobj;
            if (this is EdgeLine)
            {

                EdgeLine edge = this as EdgeLine;
                ShapePoint p1 = edge.P1;
                ShapePoint p2 = edge.P2;
                ShapePoint cp1 = p1.CreateCopy();
                ShapePoint cp2 = p2.CreateCopy();
                EdgeLine newedge = new EdgeLine(cp1, cp2);
                newedge.copyparam(edge);
                newobj = newedge;
                newedge.paraminfo = edge.paraminfo;
                newedge.samepoint = edge.samepoint;
                // Split is cloned, so changing the copy's division info leaves the source's as it is.
                newedge.Split = (SplitInfo)this.Split.Clone();

                newedge.RefreshPosition();

            }
            else
            {
                newobj = null;
                return null;
            }
            return newobj;
        }






        public bool IsMeshed { get; set; } = true;



        /// <summary>
        /// Scans komşulist in order and skips null entries. For the first entry whose areKomşu
        /// accepts this edge together with the given one, it returns that entry's
        /// findotheredge(this). It gives null when no entry matches.
        /// </summary>
        EdgeBase findkomşuedge(EdgeBase edge)
        {
            foreach (var kom in komşulist)
            {
                if (kom!=null && kom.areKomşu(this, edge))
                {

                    return kom.findotheredge(this);
                }
            }
            return null;
        }
        #region construct edges

        internal void UpdateOtherEdgesInfo()
        {
            var kom1 = findkomşuedge(this);
            if (kom1 != null)
            {
                bool s1 = findkomşuedge(kom1) == this;
            }
            var kom2 = findkomşuregionedge();
            if (kom2 != null)
            {




                bool s2 = kom2.findkomşuregionedge() == this;

            }
            var kom3 = findeffecteedges();
        }

        /// <summary>
        /// Searches Parent1's edges, then Parent2's, and returns the first edge that lies at the
        /// same position as this one or is connected to it. IsSamePosition is tried before
        /// IsConnected. It gives null when neither parent has a match or both parents are null.
        /// </summary>
        EdgeBase findkomşuregionedge()
        {
            if (Parent1 != null)
            {
                foreach (var edge in Parent1.GetEdges())
                {
                    if (edge.IsSamePosition(this) || edge.IsConnected(this, out _))
                    {
                        return edge;
                    }
                }
            }

            if (Parent2 != null)
            {
                foreach (var edge in Parent2.GetEdges())
                {
                    if (edge.IsSamePosition(this) || edge.IsConnected(this, out _))
                    {
                        return edge;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// this etkilediği edgeler
        /// </summary>
        EdgeBase[] findeffecteedges()
        {
            // Gathers three sources in this order: neighbours from komşulist that areKomşu reports
            // for this edge paired with itself, parent edges at the same position or connected to
            // it, and all of dependesedges. Nothing is de-duplicated, so an edge found in both
            // parents, or in two of these sources, appears more than once.
            List<EdgeBase> edges = new List<EdgeBase>();
            foreach (var kom in komşulist)
            {
                if (kom!=null && kom.areKomşu(this, this))
                {

                    edges.Add(kom.findotheredge(this));
                }
            }
            if (Parent1 != null)
            {
                foreach (var edge in Parent1.GetEdges())
                {
                    if (edge.IsSamePosition(this) || edge.IsConnected(this, out _))
                    {
                        edges.Add(edge);
                    }
                }
            }

            if (Parent2 != null)
            {
                foreach (var edge in Parent2.GetEdges())
                {
                    if (edge.IsSamePosition(this) || edge.IsConnected(this, out _))
                    {
                        edges.Add(edge);
                    }
                }
            }
            edges.AddRange(dependesedges);
            return edges.ToArray();
        }



        /// <summary>
        /// Division settings of this edge. SplitInfo exposes the same object under the
        /// IcontainSplitInfo name, and Surface4Edge.CreateSurface takes its SplitU and SplitV from
        /// the first two edges' SplitInfo.
        /// </summary>
        public SplitInfo Split { get; set; } = new SplitInfo();
        public bool IsUseSameValueConnectedEdges { get; set; } = true;

        /// <summary>
        /// The surfaces this edge borders, at most two. The region-edge searches read Parent1
        /// before Parent2 and skip either one when it is null.
        /// </summary>
        public Surface4Edge Parent1 { get; set; }

        public Surface4Edge Parent2 { get; set; }
        public EdgeBase SameEdge { get; set; }
        #region common
        /// <summary>
        /// The evaluated curve set by CreateCurve. Surfaces sample it with Evaluate and compare its
        /// first and last points to check their sides.
        /// </summary>
        public Curve EdgeCurve { get; set; }
        #endregion
        #endregion
        #region damped



        /// <summary>
        /// Returns one group per connected set. For each edge not already in an earlier group, the
        /// edges are reordered to put it first and handed to FindConnectedEdgessimple, whose walk
        /// starts there. Example: with a linked to b and c apart, edge a yields [a, b], b is
        /// skipped as already grouped, and c yields [c]. confirst holds the matching flag arrays,
        /// index for index.
        /// </summary>
        public static EdgeBase[][] FindConnectedEdges(EdgeBase[] edges, out bool[][] confirst)
        {

            var templist = new List<EdgeBase[]>();
            var templist2 = new List<bool[]>();
            foreach (var item in edges)
            {
                bool find = false;
                foreach (var item2 in templist)
                {
                    if (item2.Contains(item))
                    {
                        find = true;
                        break;
                    }
                }
                if (find) continue;

                bool[] confirst2;
                var startedges = new[] { item }.Concat(edges.Where(xx => xx != item)).ToArray();
                var list = FindConnectedEdgessimple(startedges, out confirst2);
                templist.Add(list);
                templist2.Add(confirst2);
            }
            confirst = templist2.ToArray();
            return templist.ToArray();

        }


        /// <summary>
        /// Breadth-first walk from edges[0]. foundbegin is the queue, and conninfobegin holds, at
        /// the same index, the flag to record for each queued edge. Every input edge is tested
        /// against the dequeued one, and an edge is queued only if it is neither found nor already
        /// queued. The start edge is recorded with false.
        /// </summary>
        static EdgeBase[] FindConnectedEdgessimple(EdgeBase[] edges, out bool[] confirst)
        {
            EdgeBase first = edges.First();
            List<EdgeBase> found = new List<EdgeBase>();
            List<bool> conninfo = new List<bool>();

            List<EdgeBase> foundbegin = new List<EdgeBase>();
            List<bool> conninfobegin = new List<bool>();

            foundbegin.Add(first);
            conninfobegin.Add(false);
            bool first2 = false;

            int counter = 0;
            while (foundbegin.Count > 0)
            {
                EdgeBase current;
                bool connectedend;
                if (!first2)
                {
                    foundbegin.Remove(first);
                    conninfobegin.RemoveAt(0);
                    current = first;
                    connectedend = false;
                    first2 = true;
                }
                else
                {
                    current = foundbegin[0];
                    connectedend = conninfobegin[0];

                    foundbegin.RemoveAt(0);
                    conninfobegin.RemoveAt(0);


                }

                found.Add(current);

                conninfo.Add(connectedend);

                foreach (var edge in edges)
                {
                    // connectedend is passed by ref. The value left by one test is what the next
                    // test in this loop starts from, and the value stored for a queued edge is the
                    // one left after its own test.
                    if (current != null && IsConnectedCustToCust(current, ref connectedend, edge))
                    {

                        if (!found.Contains(edge) && !foundbegin.Contains(edge))
                        {
                            foundbegin.Add(edge);
                            conninfobegin.Add(connectedend);
                        }
                    }
                }

                counter++;
                // This is a guard against looping forever. Each edge is queued at most once, so
                // more dequeues than edges means a cycle in the bookkeeping, and that throws.
                if (counter > edges.Length)
                {
                    throw new Exception("impossible situation occured");

                }
            }




            confirst = conninfo.ToArray();
            return found.ToArray();
        }


        /// <summary>
        /// Edges of different runtime types throw InvalidProgramException. Start points are tested
        /// before end points, so connectedend is true only when this edge's start touches neither
        /// end of the other edge and its end touches one. For an edge laid reversed onto the other,
        /// begin1 == end2 matches first and gives false.
        /// </summary>
        public virtual bool IsConnected(EdgeBase other, out bool connectedend)
        {
            if (this.GetType() != other.GetType())
            {
                throw new InvalidProgramException("edge types have to be same to control connections");
            }
            var begin1 = GetStartPoint();
            var end1 = GetEndPoint();
            var begin2 = other.GetStartPoint();
            var end2 = other.GetEndPoint();

            if (begin1 == begin2)
            {
                connectedend = false;
                return true;
            }
            else if (begin1 == end2)
            {
                connectedend = false;
                return true;
            }
            else if (end1 == begin2)
            {
                connectedend = true;
                return true;
            }
            else if (end1 == end2)
            {
                connectedend = true;
                return true;
            }
            connectedend = false;
            return false;
        }
        #endregion
        public override void CreateEntity()
        {
            base.CreateEntity();
        }

        /// <summary>
        /// Copies the translation, rotation axis, angle and reference point from data into a new
        /// MoveInfo and keeps it. The edge's points stay where they are.
        /// </summary>
        public override void Move(CopyData data)
        {
            MoveInfo mi = new MoveInfo();
            mi.Translation = data.Translation;
            mi.RotationInfo.Axis = data.rotaxis;
            mi.RotationInfo.angle = data.rotangle;
            mi.RotationInfo.RefPoint = data.refpoint;
            moveinfo = mi;


        }
        /// <summary>
        /// Null until Move runs. Surface4Edge.CreateSurface copies edge1's value into the new
        /// surface.
        /// </summary>
        MoveInfo moveinfo;
        public override MoveInfo MoveInfo => moveinfo;
        public SplitInfo SplitInfo { get => Split; set => Split = value; }

        /// <summary>
        /// data is not consulted. Unlike ShapeBase.CreateCopy, no copy is looked up or registered
        /// in it, so each call gives a new EdgeLine, or null for other edge kinds.
        /// </summary>
        public override ICopyObject CreateCopy(CopyData data)
        {


            return copinner();
        }
    }
}
