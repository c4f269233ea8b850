using System.Runtime.CompilerServices;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities.CutEntities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Anchors;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;
using ZENTEZO.Structures.Connections.Connectors.BoltPredicates;
using ZENTEZO.Structures.Bolting;
using ZENTEZO.Structures.ShapeManager;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.FiniteElements.Connections;
using ZENTEZO.Structures.AbstractModel;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Settings;
using ZENTEZO.Structures.Settings.Base;
using ZENTEZO.Geometry.Curves;
using ZENTEZO.Structures.StructureElements.Braces;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
	public static class CutDrawingHelper
	{
		/// <summary>
		/// isstart chooses which end of the frame the cut entities are built for; maintagobject is
		/// optional and defaults to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Entity[] CreateEndCutEntity(Frame frame, CutFrameEndPlane cutplane, bool isstart,
			Cut maincut, object maintagobject = null)
		{
			return null;
		}
	}
}
