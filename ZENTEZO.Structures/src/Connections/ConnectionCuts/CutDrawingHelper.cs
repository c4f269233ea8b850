/*
 * Declares a single entry point for building drawing entities at a frame end cut, taking the
 * frame, its cut plane, a start flag, the main cut and an optional tag object. As written, it
 * ignores all of these and returns null, so callers receive no entity array.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
	public static class CutDrawingHelper
	{
		/// <summary>
		/// NoInlining stops the JIT from inlining this method, so it remains its own call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Entity[] CreateEndCutEntity(Frame frame, CutFrameEndPlane cutplane, bool isstart,
			Cut maincut, object maintagobject = null)
		{
			return null;
		}
	}
}
