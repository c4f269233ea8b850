using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

// Members of CutMain that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from CutMain.cs.
namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    public partial class CutMain
    {
        /// <summary>
        /// Gathers the connections of Frame and Beam elements, plus the bolt connectors of
        /// rectangular end plates. Bolts without a ConnectionBoltParr are dropped.
        /// </summary>
        public ConnectionElement[] GetDependedElement()
        {
            var v = new List<ConnectionElement>();
            foreach (object ele in MainElement)
            {

                if (ele is Frame frame)
                {
                    if (frame.Connections != null)
                        v.AddRange(frame.Connections);
                }
                else if (ele is Beam Beam)
                {
                    if (Beam.Connections != null)
                        v.AddRange(Beam.Connections);
                }
            }
            var bolts = BoundOfsetPlates.Where(x => x is PartPlateFrameEndRectangle)
                .Select(x => (PartPlateFrameEndRectangle)x)
                .SelectMany(x => x.Bolts)
                .Select(x => x.ConnectionBoltParr).Where(x => x != null).ToArray();
            v.AddRange(bolts);
            return v.ToArray();
        }

    }
}
