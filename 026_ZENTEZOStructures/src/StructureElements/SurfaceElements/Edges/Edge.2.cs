using CoreApi.AutoSaving;
using Drawing.Entities;
using FeMesher;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Nodes;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.ValueElements;
using ZENTEZO.Structures.StructureElements.FiniteElement;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.Structures.Calculators;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using SectionDesigner.Dialogs.FrameResults;
using ZENTEZO.Structures.CopyOperations;
using BinarySaver.Attributes;
using System.Drawing;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements;
using ZENTEZO.SolidL.AABB;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    public abstract partial class Edge: AutoSavable, IDrawableObject
	{

		/// <summary>
		/// Created by the constructor, so a newly built edge always carries a restraint object.
		/// </summary>
		public NodeRestraint NodeRestraint;
		/// <summary>
		/// Must be set before FindNodeFromEdge runs, because that method reads the node list
		/// through it and throws when it is null.
		/// </summary>
		public StructureElement ParentElement;

		/// <summary>
		/// Either node may be null; the subclasses then fall back to their stored end points for
		/// the start and end locations.
		/// </summary>
		public NodeSt Node1;
		public NodeSt Node2;

		internal List<NodeSt> midnodes;
		
		private List<Frame> connectedframes;
		private Object lockobject;
		private List<SurfaceElement> connectetsurface;

		public abstract void MeshEdges(SurfaceElement stel);
		public abstract Curves3dBase CreateCurve();
		public abstract void TransForm(CopyData data);

		public abstract bool IsClose { get; }

		public abstract void GetPrroperty(Edge ed);

		/// <summary>
		/// Does nothing by default; only edge types that override it react to a surface projection.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal virtual void projectSurface(SurfaceBase surface) { }


		/// <summary>
		/// Internal, so only types in this assembly can derive from Edge. All lists and the lock
		/// object are created here, so members can add to them without null checks.
		/// </summary>
		internal Edge()
		{

			this.midnodes = new List<NodeSt>();
			this.connectedframes = new List<Frame>();
			this.connectetsurface = new List<SurfaceElement>();
			this.lockobject = new Object();
			this.NodeRestraint = new NodeRestraint();
		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void SetNodeFeUsed(bool value)
		{
		}


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SetNodeConstraints(NodeConstraintsMode constraints)
        {
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void EliminateEdgeOnConstaint()
        {
        }



        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal void InsertMesdh(NodeSt node1, NodeSt node2, StructureElement element)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool IsConnectedFromNode(StructureElement element, bool onlymidnodes = false)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public NodeSt? AddMidNode(NodeSt node, StructureElement edgeparent , double tolerance = 0.05, bool isaddnode = true)
		{
            return null;
		}

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public NodeSt? AddMidNode(ref Vector3d nodelocation, StructureElement edgeparent,double tolerance = 0.05,bool is_add_stlementto_node = true )
        {
            return null;
        }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private FindNodeResult FindNodeFromEdge(ref Vector3d m0, double tolerance)
		{
				foreach (var node in this.ParentElement.Definition.NodeList.Nodes)
				{
					// Exact type match: an object of a type derived from NodeFE is skipped here,
					// unlike with an "is" test.
					if (node.GetType() == typeof(NodeFE))
					{
						// Strict comparison, so a node exactly at the tolerance distance does not
						// match. The first node within range is returned, even if a closer one
						// comes later.
						if (node.Location.DistTo(m0) < tolerance)
						{
							return new FindNodeResult(node as NodeFE);
						}
					}
				}



			// No FE node of the parent lies within tolerance.
			return null;

		}





        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public virtual int GetNodeCount()
		{
            return 0;
        }


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public NodeSt[] GetAllNodes()
		{
			return null;
		}

		public virtual EntityGroup DrawingEntity {
			
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return null; }
		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual Vector3d CalculateEdgeDir()
		{
			return default(Vector3d);
		}

		/// <summary>
		/// Calculates the Normal vector on a plane that is perpendicual to the line between the two edge Points and in the direction of the <paramref name="planenormal"/>
		/// </summary>
		/// <param name="planenormal">normal of the local plane</param>
		/// <returns>the normal vector perpendicula to line end pointsect in the same direction with the <paramref name="planenormal"/> </returns>
		public Vector3d CalculateEdgeSideNormal(Vector3d planenormal)
		{
			// The base CalculateEdgeDir returns default(Vector3d), so an edge type that does not
			// override it gets no usable direction here.
			var dr = this.CalculateEdgeDir();
			// The result is dr × planenormal and is not normalized. For example, dr = (1,0,0) and
			// planenormal = (0,0,1) give (0,-1,0). Its length is 1 only when both inputs are unit
			// vectors at right angles. Swapping the operands would flip the side.
			var nome = Vector3d.CrosProduct(in dr, in planenormal);
			return nome;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void SetEnts(Entity ent)
		{
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void SetEnts(Entity[] ents)
		{
		}

		internal Edge clone()
		{
			return null;
		}

		/// <summary>
		/// Gets intermadiate points on Edg based upon a given step lenngth and count
		/// </summary>
		/// <param name="steplength"></param>
		/// <returns>an array containg the desired points</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual Vector3d[]? GetEdgePoints(double steplength)
		{
			return null;
        }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public Vector3f[] GetEdgePointsF()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual void SetStartOfset(Vector3d vec)
		{
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual void SetEndOfset(Vector3d vec)
		{
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual void SetStart(Vector3d vec)
		{
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual void SetEnd(Vector3d vec)
		{
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual void Invert()
		{
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual void CreateEntity()
		{
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual void SelectEntity(Color? color)
		{
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public virtual void DeSelectEntity()
		{
		}

		public bool Selected { [MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				return true;
			} [MethodImpl(MethodImplOptions.AggressiveInlining)]
			set{}
		}  

		public virtual object SelectedTag { [MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				return null;
			}
		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void DisconnectEdge()
		{
		}



		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public Frame[] GetConnectedFrames()
		{

			return null;

		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void ClearConnectedEdgeFrames()
		{
		}


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void AddConnectedFrame(Frame frame)
		{
		}




		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public SurfaceElement[] GetConnectedSurface()
		{

			return null;

		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Clearconnectetsurface()
		{
		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void AddConnectedSurface(SurfaceElement surfel)
		{
		}
	}
}
