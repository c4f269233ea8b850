/*
 * Abstract edge of a surface element, running between a start node SN and an end node EN, with
 * auto-save and drawing support. It copies finite element use and constraint settings onto both
 * end nodes together, swaps an end node when an element is reconnected, and inserts mid nodes at
 * points that lie within tolerance of the edge. Drawing goes through DrawingEntity, which SetEnts
 * clears and refills. Subclasses supply the shape through the GetEdgePoints overloads, CreateCopy
 * and the start and end setters.
 */
using Drawing.Entities;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Markup;
using ZENTEZO.SolidL;
using FeMesher;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    public abstract partial class Edge : AutoSavable, IDrawableObject
    {
        /// <summary>
        /// Hands the auto-save state at creation time to AutoSavable.
        /// </summary>
        internal Edge() : base(AutoSaving.IsActive)
        {
        }
        internal virtual void projectSurface(SurfaceBase surface)
        {
        }
        public void SetNodeFeUsed(bool value)
        {
            SN.IsFeUsed = value;
            EN.IsFeUsed = value;
            // Called after both nodes change, so the joint display follows the new finite element
            // flag.
            ProbeShowFiniteElementJoints();
        }
        /// <summary>
        /// Both ends receive the same constraint mode, so the edge is never left with mixed end
        /// constraints.
        /// </summary>
        public void SetNodeConstraints(NodeConstraintsMode constraints)
        {
            SN.NodeConstraints.Copyto(constraints);
            EN.NodeConstraints.Copyto(constraints);
        }
        /// <summary>
        /// Looks for a translation constraint where exactly one axis is free and the other two are
        /// fixed, and inverts it for both ends. The two axes that become free are marked
        /// OnConstraint. For example, an end node with translation (Free, Fixed, Fixed) makes both
        /// nodes (Fixed, Free, Free), with Y and Z marked OnConstraint. If no pattern matches, the
        /// constraints stay as they are.
        /// </summary>
        public void EliminateEdgeOnConstaint()
        {
            var sn_constraint = SN.NodeConstraints.GetConstraint();
            var en_constraint = EN.NodeConstraints.GetConstraint();
            // Both nodes are flagged as finite element nodes whether or not any constraint pattern
            // matches below.
            SN.IsFeUsed = true;
            EN.IsFeUsed = true;
            // The end node is tested first, and the first matching branch wins. The
            // non-short-circuit & only reads enum values, so it has no side effects.
            if (en_constraint.Translation.X == ConstraintType.Free & en_constraint.Translation.Y == ConstraintType.Fixed & en_constraint.Translation.Z == ConstraintType.Fixed)
            {
                NodeConstraint cnstx = new()
                {
                    Translation = new ThreeDimDirType(ConstraintType.Fixed, ConstraintType.Free, ConstraintType.Free),
                };
                cnstx.shellEdgeConstraintEliminations.AxisY = EdgeConstraintElimination.OnConstraint;
                cnstx.shellEdgeConstraintEliminations.AxisZ = EdgeConstraintElimination.OnConstraint;
                SN.NodeConstraints.Copyto(cnstx);
                EN.NodeConstraints.Copyto(cnstx);
            }
            else if (en_constraint.Translation.X == ConstraintType.Fixed & en_constraint.Translation.Y == ConstraintType.Free & en_constraint.Translation.Z == ConstraintType.Fixed)
            {
                NodeConstraint cnstx = new()
                {
                    Translation = new ThreeDimDirType(ConstraintType.Free, ConstraintType.Fixed, ConstraintType.Free),
                };
                cnstx.shellEdgeConstraintEliminations.AxisX = EdgeConstraintElimination.OnConstraint;
                cnstx.shellEdgeConstraintEliminations.AxisZ = EdgeConstraintElimination.OnConstraint;
                SN.NodeConstraints.Copyto(cnstx);
                EN.NodeConstraints.Copyto(cnstx);
            }
            else if (en_constraint.Translation.X == ConstraintType.Fixed & en_constraint.Translation.Y == ConstraintType.Fixed & en_constraint.Translation.Z == ConstraintType.Free)
            {
                NodeConstraint cnstx = new()
                {
                    Translation = new ThreeDimDirType(ConstraintType.Free, ConstraintType.Free, ConstraintType.Fixed),
                };
                cnstx.shellEdgeConstraintEliminations.AxisX = EdgeConstraintElimination.OnConstraint;
                cnstx.shellEdgeConstraintEliminations.AxisY = EdgeConstraintElimination.OnConstraint;
                SN.NodeConstraints.Copyto(cnstx);
                EN.NodeConstraints.Copyto(cnstx);
            }
            else if (sn_constraint.Translation.X == ConstraintType.Free & sn_constraint.Translation.Y == ConstraintType.Fixed & sn_constraint.Translation.Z == ConstraintType.Fixed)
            {
                NodeConstraint cnstx = new()
                {
                    Translation = new ThreeDimDirType(ConstraintType.Fixed, ConstraintType.Free, ConstraintType.Free),
                };
                cnstx.shellEdgeConstraintEliminations.AxisY = EdgeConstraintElimination.OnConstraint;
                cnstx.shellEdgeConstraintEliminations.AxisZ = EdgeConstraintElimination.OnConstraint;
                SN.NodeConstraints.Copyto(cnstx);
                EN.NodeConstraints.Copyto(cnstx);
            }
            else if (sn_constraint.Translation.X == ConstraintType.Fixed & sn_constraint.Translation.Y == ConstraintType.Free & sn_constraint.Translation.Z == ConstraintType.Fixed)
            {
                NodeConstraint cnstx = new()
                {
                    Translation = new ThreeDimDirType(ConstraintType.Free, ConstraintType.Fixed, ConstraintType.Free),
                };
                cnstx.shellEdgeConstraintEliminations.AxisX = EdgeConstraintElimination.OnConstraint;
                cnstx.shellEdgeConstraintEliminations.AxisZ = EdgeConstraintElimination.OnConstraint;
                SN.NodeConstraints.Copyto(cnstx);
                EN.NodeConstraints.Copyto(cnstx);
            }
            else if (sn_constraint.Translation.X == ConstraintType.Fixed & sn_constraint.Translation.Y == ConstraintType.Fixed & sn_constraint.Translation.Z == ConstraintType.Free)
            {
                NodeConstraint cnstx = new()
                {
                    Translation = new ThreeDimDirType(ConstraintType.Free, ConstraintType.Free, ConstraintType.Fixed),
                };
                cnstx.shellEdgeConstraintEliminations.AxisX = EdgeConstraintElimination.OnConstraint;
                cnstx.shellEdgeConstraintEliminations.AxisY = EdgeConstraintElimination.OnConstraint;
                SN.NodeConstraints.Copyto(cnstx);
                EN.NodeConstraints.Copyto(cnstx);
            }
            // Refreshes the joint display after the flags and constraints have changed.
            ProbeShowFiniteElementJoints();
        }
        /// <summary>
        /// Moves the parent element's registration from the old node to the new one, then puts the
        /// new node in place of whichever end held the old one.
        /// </summary>
        internal void ReplaceNode(NodeSt oldnod, NodeSt newnode, StructureElement edgeparent)
        {
            if (IsConnectedFromNode(edgeparent))
            {
                newnode.AddStructureElement(edgeparent);
                oldnod.RemoveStructureElement(edgeparent);
            }
            // oldnod is expected to be SN or EN. Any other node falls into the else branch and
            // replaces EN.
            if (SN == oldnod) SN = newnode;
            else EN = newnode;
        }
        /// <summary>
        /// Returns true for every element, so ReplaceNode always moves the registration.
        /// onlymidnodes is not read.
        /// </summary>
        public bool IsConnectedFromNode(StructureElement element, bool onlymidnodes = false)
        {
            if (element is Frame) return true;
            return true;
        }
        /// <summary>
        /// nodelocation noktası gerekirse edge üzerine eklenir.
        /// </summary>
        /// <param name="node"> nodelocation noktasında startend noktaları eklenecek</param>
        /// <param name="edgeparent"></param>
        /// <param name="tolerance"></param>
        /// <param name="isaddnode"></param>
        public NodeSt AddMidNode(NodeSt node, StructureElement edgeparent, double tolerance = 0.05, bool isaddnode = true)
        {
            Vector3d v = Mesher.FindClosestPointToCurve(SN.Location, EN.Location, node.Location, true);
            if (v.DistanceFrom(node.Location) <= tolerance)
            {
                AddMidNode_(ref v, edgeparent);
                return node;
            }
            else return null;
        }
        /// <summary>
        /// Returns null when the location is within tolerance of an end. The check uses &lt;= at SN
        /// but &lt; at EN, so a point exactly 0.05 from EN passes on. The return value depends on
        /// the path taken: with is_add_stlementto_node false, it is whatever _addNodeToEdge gives;
        /// on the adaptive path, it is the new node.
        /// </summary>
        public NodeSt AddMidNode(ref Vector3d nodelocation, StructureElement edgeparent, double tolerance = 0.05, bool is_add_stlementto_node = true)
        {
            if (nodelocation.DistanceFrom(SN.Location) <= tolerance || nodelocation.DistanceFrom(EN.Location) < tolerance) return null;
            Vector3d v = Mesher.FindClosestPointToCurve(SN.Location, EN.Location, nodelocation, true);
            if (is_add_stlementto_node)
            {
                if (this is EdgeArc)
                {
                    // Arc edges cannot take mid nodes through this path and stop with an
                    // exception.
                    throw new Exception("EdgeArc AddMidNode Issue");
                }
                else if (ModelCenter.Settings["DATA"].GetBool("isallowforselfadaptivemidnodechanges"))
                {
                    // The adaptive path inserts only when the projected point is within tolerance
                    // of the given location.
                    if (v.DistanceFrom(nodelocation) < tolerance)
                    {
                        // Only edges other than EdgeArc get here, and the cast needs an EdgeLine.
                        EdgeLine esl = (EdgeLine)this;
                        // Holds the start node object from before the insert, so its location is
                        // added again afterwards, next to the new node's location.
                        NodeSt prenode = esl.SN;
                        NodeSt newnode = AddMidNode_(ref v, edgeparent);
                        Vector3d p1 = prenode.Location;
                        Vector3d p2 = newnode.Location;
                        AddMidNode_(ref p1, edgeparent);
                        AddMidNode_(ref p2, edgeparent);
                        return newnode;
                    }
                    return null;
                }
                else
                {
                    // Without the adaptive setting, both end locations and the unprojected
                    // location are inserted, and the method returns null.
                    Vector3d p1 = SN.Location;
                    Vector3d p2 = EN.Location;
                    AddMidNode_(ref p1, edgeparent);
                    AddMidNode_(ref p2, edgeparent);
                    AddMidNode_(ref nodelocation, edgeparent);
                }
                return null;
            }
            else if (isNodeInEdge(nodelocation, edgeparent))
            {
                var val= _addNodeToEdge(nodelocation, edgeparent);
                return val;
            }
            return null;
        }
        /// <summary>
        /// Returns null for every input, so neither lookup in GetAllNodes inserts anything.
        /// </summary>
        private FindNodeResult FindSmallDistanceNode(ref Vector3d konum, double nodepositiontolerance)
        {
            return null;
        }
        /// <summary>
        /// A base edge has two nodes, its start and its end.
        /// </summary>
        public virtual int GetNodeCount()
        {
            return 2;
        }
        /// <summary>
        /// For each end, it looks for a nearby node within the position tolerance. When one is
        /// found, it inserts the first such node's location on this edge for the current parent. It
        /// always returns SN and EN, in that order.
        /// </summary>
        public NodeSt[] GetAllNodes()
        {
            Vector3d snLocation = SN.Location;
            var fin = FindSmallDistanceNode(ref snLocation, ModelCenter.Settings.Nodes.PositionTolerance);
            if (fin is not null)
            {
                var nd = fin.NodeSts.First();
                Vector3d ndLocation = nd.Location;
                AddMidNode(ref ndLocation, (StructureElement)CurrentParent);
            }
            Vector3d enLocation = EN.Location;
            fin = FindSmallDistanceNode(ref enLocation, ModelCenter.Settings.Nodes.PositionTolerance);
            if (fin is not null)
            {
                var nd = fin.NodeSts.First();
                Vector3d ndLocation = nd.Location;
                AddMidNode(ref ndLocation, (StructureElement)CurrentParent);
            }

            return [SN, EN];
        }
        /// <summary>
        /// This getter-only auto-property has no initializer and stays null here. SetEnts therefore
        /// needs a subclass override that returns a group.
        /// </summary>
        public virtual EntityGroup DrawingEntity { get; }
        public virtual Vector3d CalculateEdgeDir()
        {
            // Returns the zero vector unless a subclass overrides it.
            return default;
        }
        public Vector3d CalculateEdgeSideNormal(Vector3d planenormal)
        {
            return default;
        }
        public void SetEnts(Entity ent)
        {
            // The group is cleared first, so the new entity replaces the old ones instead of being
            // added to them.
            DrawingEntity.Clear();
            DrawingEntity.Add(ent);
        }
        public void SetEnts(Entity[] ents)
        {
            DrawingEntity.Clear();
            DrawingEntity.AddRange(ents);
        }
        /// <summary>
        /// A new edge of the same kind through the same points, with no nodes of its own yet.
        /// </summary>
        internal abstract Edge CreateCopy();
        public virtual Vector3d[] GetEdgePoints(double steplength)
        {
            return null;
        }
        public Vector3f[] GetEdgePointsF()
        {
            // The display setting curvedetaillevel is passed as the step length. The result needs
            // GetEdgePoints(double) to return an array, because this class's version returns null.
            Vector3d[] pts = GetEdgePoints(ModelCenter.Settings["display"].GetDouble("curvedetaillevel"));
            Vector3f[] vec = new Vector3f[pts.Length];
            for (int i = 0; i < vec.Length; i++)
            {
                // Each point is narrowed to single precision, keeping the same order.
                vec[i] = (Vector3f)pts[i];

            }
            return vec;
        }
        public virtual void SetStartOfset(Vector3d vec)
        {

        }
        public virtual void SetEndOfset(Vector3d vec)
        {

        }

        /// <summary>
        /// edgenin başlangıç nodunu değiştirir
        /// </summary>
        /// <param name="vec"></param>
        public virtual void SetStart(Vector3d vec)
        {
            // Moves the start node object itself, not a copy.
            SN.SetLocation(vec);

        }

        /// <summary>
        /// edgenin bitiş nodunu değiştirir
        /// </summary>
        /// <param name="vec"></param>
        public virtual void SetEnd(Vector3d vec)
        {
            EN.SetLocation(vec);
        }
        /// <summary>
        /// Swaps the node references. The node locations are not changed.
        /// </summary>
        public virtual void Invert()
        {
            var v = SN;
            SN = EN;
            EN = v;
        }
        public virtual void CreateEntity()
        {

        }
        public virtual void SelectEntity(Color? color)
        {
        }
        public virtual void DeSelectEntity()
        {
        }

        /// <summary>
        /// The getter reports true in every state. Setting true selects with no color, and setting
        /// false deselects.
        /// </summary>
        public bool Selected { get => true; set { if (value) SelectEntity(null); else DeSelectEntity(); } }
        public virtual object SelectedTag { get => this; }

        public void DisconnectEdge()
        {
        }
        /// <summary>
        /// edge e bağlı frameleri döndürür
        /// </summary>
        /// <returns></returns>
        public Frame[] GetConnectedFrames()
        {
            return [];
        }

        /// <summary>
        /// edge üzerine bağlı kolon listesini tamamen siler
        /// </summary>
        public void ClearConnectedEdgeFrames()
        {

        }

        /// <summary>
        /// edge a baglı frameyi listeye enler
        /// </summary>
        /// <param name="frame"></param>
        public void AddConnectedFrame(Frame frame)
        {

        }
        /// <summary>
        /// edge e baglı surfaceleri doher
        /// </summary>
        /// <returns></returns>
        public SurfaceElement[] GetConnectedSurface()
        {
            // Returns a new array, so later changes to ConnectedSurfaces do not show up in it.
            return ConnectedSurfaces.ToArray();
        }

        /// <summary>
        /// Edge e bağlı surfaceleri temizler
        /// </summary>
        public void Clearconnectetsurface()
        {
        }

        /// <summary>
        /// Edge e bagli suraface ekler
        /// </summary>
        /// <param name="surfel"></param>
        public void AddConnectedSurface(SurfaceElement surfel)
        {
        }
    }
}
