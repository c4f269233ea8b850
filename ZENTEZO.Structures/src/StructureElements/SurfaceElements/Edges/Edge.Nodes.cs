/*
 * Abstract base for the edges of surface elements. Each edge keeps two end nodes, optional
 * intermediate nodes, a restraint and its parent element, while subclasses supply the curve,
 * transformation and closure check. FindNodeFromEdge searches the parent element's nodes for a
 * finite-element node near a given point.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using CoreApi.AutoSaving;
using Drawing.Entities;
using FeMesher;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using System.Drawing;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    public abstract partial class Edge: AutoSavable, IDrawableObject
	{

		public NodeRestraint NodeRestraint;
		public StructureElement ParentElement;

		/// <summary>
		/// When set, the subclasses' StartLocation and EndLocation return this node's location
		/// instead of the stored start point.
		/// </summary>
		public NodeSt Node1;
		public NodeSt Node2;

		internal List<NodeSt> midnodes;
		
		private List<Frame> connectedframes;
		private Object lockobject;
		private List<SurfaceElement> connectetsurface;

		public virtual void MeshEdges(SurfaceElement stel) { }
		public abstract Curves3dBase CreateCurve();
		public abstract void TransForm(CopyData data);

		public abstract bool IsClose { get; }

		public virtual void GetPrroperty(Edge ed) { }



        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal void InsertMesdh(NodeSt node1, NodeSt node2, StructureElement element)
        {
        }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private FindNodeResult FindNodeFromEdge(ref Vector3d m0, double tolerance)
		{
				// ParentElement must implement IPhysicalElement, or the cast throws before any
				// node is examined.
				foreach (var node in ((IPhysicalElement)this.ParentElement).Nodes)

				{
					// This is an exact type match, so nodes of classes derived from NodeFE are
					// skipped.
					if (node.GetType() == typeof(NodeFE))
					{
						// The comparison is strict, and the first node in enumeration order within
						// the tolerance wins even if a closer one follows.
						if (node.Position.DistTo(m0) < tolerance)
						{
							return new FindNodeResult(node as NodeFE);
						}
					}
				}



			return null;

		}

		internal Edge clone()
		{
			return null;
		}
	}
}
