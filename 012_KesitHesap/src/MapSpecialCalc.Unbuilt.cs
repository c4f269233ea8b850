using Genel;
using nDocument;
using static nDocument.DocObject;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace KesitHesap
{
    public static partial class MapSpecialCalc
    {
        public partial class MapCokParBasCubugu
        {
            /// <summary>
            /// Collects the static second nodes of the first main frame that are also chord nodes
            /// of the truss that owns the frame. The result is empty when none of them lie on a
            /// chord. The HashSet drops any node listed twice.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal HashSet<NodeFE> LinkedTrussGrupNodes()
            {
                // Only the first frame is used. MainFrames must be non-null and hold at least one
                // frame, or this line throws.
                var Cubuk = MainFrames[0];
                var nds = new HashSet<NodeFE>();
                // The cast gives null when the owning structure is not a Truss, and the next line
                // then throws NullReferenceException. The frame must therefore belong to a Truss.
                var trss = Cubuk.HP.Structure as Truss;
                var chrdnds = trss.ChordNodes();
                // Keeps only the nodes that appear in both sets, in the order the second nodes are
                // visited.
                foreach (var nd in Cubuk.HP.StaticSecondNodes)
                {
                    if (chrdnds.Contains(nd))
                    {
                        nds.Add(nd);
                    }
                }
                return nds;
            }
        }
    }
}
