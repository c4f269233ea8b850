/*
 * Describes how frames meet at their ends: each record pairs a main frame with the non-column
 * frames that share one of its nodes. CreateAll builds one record per brace or beam from its Node1
 * neighbours, or from its Node2 neighbours when Node1 has none, and Create builds one from Node1
 * only. IsConnectedTo links records through their main frames, and FindCrossingBraces uses that
 * pairing to find braces that close a four-frame loop with opposite angle sign.
 */
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.FrameSystems
{
    internal class BraceConnectedElements
    {
        public Frame MainFrame;
        /// <summary>
        /// Frames that share a node with MainFrame, with SteelColumn instances filtered out by both
        /// factory methods; CreateAll also removes MainFrame itself, Create does not.
        /// </summary>
        public Frame[] ConnectedBraces;

        /// <summary>
        /// Direction matters: this record is linked when other lists this main frame among its
        /// braces, not the reverse, so a.IsConnectedTo(b) and b.IsConnectedTo(a) can differ.
        /// </summary>
        public bool IsConnectedTo(BraceConnectedElements other)
        {
            if (other.MainFrame == MainFrame) return true;
            foreach (var brace in other.ConnectedBraces)
            {
                if (brace == MainFrame) return true;
            }
            return false;
        }

        /// <summary>
        /// True only when all six pairs among the four frames share a node, judged by
        /// CheckNodeConnection returning something other than -1; any one unlinked pair gives
        /// false.
        /// </summary>
        private static bool AreAllConnected(Frame a, Frame b, Frame c, Frame d)
        {
            bool abiscon = a.CheckNodeConnection(b) != -1;
            bool acconis = a.CheckNodeConnection(c) != -1;
            bool adconis = a.CheckNodeConnection(d) != -1;
            bool bdconis = b.CheckNodeConnection(d) != -1;
            bool bcconis = b.CheckNodeConnection(c) != -1;
            bool cdconis = c.CheckNodeConnection(d) != -1;
            var cha= (abiscon && acconis && adconis && bdconis && bcconis && cdconis);
            return cha;
        }

        /// <summary>
        /// Tries each own brace against each brace of other, leaving out this main frame and never
        /// pairing a frame with itself. For each pair that qualifies, the own brace is added once,
        /// so a brace with several qualifying partners appears several times.
        /// </summary>
        public Frame[] FindCrossingBraces(BraceConnectedElements other)
        {
            List<Frame> good = new List<Frame>();
            Frame[] a1 = other.ConnectedBraces.Where(item => item != MainFrame).ToArray();

            foreach (var item in ConnectedBraces)
            {
                foreach (var item2 in a1)
                {
                    if (item2 == item) continue;
                    bool conis = AreAllConnected(MainFrame, other.MainFrame, item, item2);
                    // An unconnected pair is skipped and the search goes on with the next
                    // pair.
                    if (!conis) continue;
                    double ang1 = Frame.CalculateAngle1(MainFrame, other.MainFrame);
                    double ang2 = Frame.CalculateAngle1(item, item2);
                    // Equal signs, including both zero, drop the pair: angles 0.3 and -0.2 keep
                    // it, while 0.3 and 0.1 do not.
                    if (Math.Sign(ang1) == Math.Sign(ang2)) continue;
                    good.Add(item);
                }
            }
            // Callers get null, not an empty array, when no pair qualifies.
            if(good.Count > 0)
            {
                return good.ToArray();
            }
            return null;
        }

        public static BraceConnectedElements Create(Frame frame)
        {
            Frame[] connectedframes = frame.Node1.ConnectedFrames;
            connectedframes = connectedframes.Where(item => !(item is SteelColumn)).ToArray();
            return new BraceConnectedElements() { MainFrame = frame, ConnectedBraces = connectedframes };
        }

        public static BraceConnectedElements[] CreateAll(Frame[] frames)
        {
            // Only frames whose Tekla info names the category "Brace" or "Beam" become main
            // frames, and frames with no InfoFromTekla fail both tests. The lazy query runs once
            // for Count and again in the loop.
            var mainframes = frames.Where(item => (item.InfoFromTekla?.ProfileCatogery == "Brace" || item.InfoFromTekla?.ProfileCatogery == "Beam") && item is not SteelColumn);
            BraceConnectedElements[] braceConnectedElements = new BraceConnectedElements[mainframes.Count()];
            int index = 0;
            foreach (var mainframe in mainframes)
            {
                var Braces = mainframe.Node1.ConnectedFrames.Where(item => !(item is SteelColumn) && item != mainframe).ToArray();
                // Node2 is used only when Node1 gives nothing, so neighbours always come from one
                // end. If both ends are empty, the record keeps an empty array.
                if (Braces.Length == 0)
                {
                    Braces = mainframe.Node2.ConnectedFrames.Where(item => !(item is SteelColumn) && item != mainframe).ToArray();
                }

                braceConnectedElements[index] = new BraceConnectedElements { MainFrame = mainframe, ConnectedBraces = Braces };
                index++;
            }
            return braceConnectedElements;
        }
    }
}
