using System;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.FiniteElements;

// Members of TrussPointInfo that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from TrussPointInfo.cs.
namespace ZENTEZO.Structures.AutoConnections.Truses
{
    public partial class TrussPointInfo
    {
		/// <summary>
		/// Sorts by the Z of the axis direction: the highest becomes the top frame, the second the
		/// bottom, and the rest the subs. Needs at least two frames, or the indexing throws.
		/// </summary>
		private void findtopinfo(Frame[] frames, out Frame topframe, out Frame bottomframe, out Frame[] subs)
		{
			var sorteds = frames.OrderByDescending(x => x.Axis1.DirectionDouble.Z).ToArray();
			topframe = sorteds[0];
			bottomframe = sorteds[1];
			var list = sorteds.ToList();
			list.RemoveAt(1);
			list.RemoveAt(0);
			subs = list.ToArray();
		}

    }
}
