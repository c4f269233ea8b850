/*
 * Links columns to the concrete beams they meet at a shared node. Connect narrows the given
 * elements to columns and takes every ConcreteBeam in the structure as a candidate. Connectinner
 * then searches each column's first node and, only if nothing was linked there, its second node,
 * taking the first candidate beam among the node's neighbours. Each match goes to
 * beamelementslinker, which creates the link only when ForceConnectTwoFrame returns one. Because a
 * link at the first node skips the second, each column gets at most one link per pass.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.ElementConnectors.ModelConnectors
{
    public class FastColumnBeamConnectors
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        StructureElement[] extractcolumns(StructureElement[] all)
        {
            // Filters by runtime type, so subclasses of Column pass too, and the input order is
            // kept.
            return all.Where(e => e is Column).ToArray();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Connect(Structure yapı, StructureElement[] testelements)
        {
            // Columns come only from testelements, but beams come from the whole structure, so a
            // column in the test set can link to a beam outside it.
            Connectinner(extractcolumns(testelements), yapı.Elements.OfType<ConcreteBeam>().ToArray());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Connect(Structure yapı)
        {
            // Uses every element of the structure as the test set.
            Connect(yapı, yapı.Elements.ToArray());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Connectinner(StructureElement[] columns, ConcreteBeam[] concretebeam)
        {
            for (int i = 0; i < columns.Length; i++)
            {

                var column = columns[i];
                // A frame that is not in the model is skipped before any node is searched.
                if (column is Frame)
                {
                    if (!(column as Frame).IsInModel)
                        continue;
                }

                var item = column;
                bool linked = false;
                {
                    var neighbors = item.Nodes[0].Neighbours;
                    // Only a node with more than one neighbour entry is searched; a count of 0 or
                    // 1 is passed over.
                    if (neighbors.Count > 1)
                    {
                        for (int ii = 0; ii < neighbors.Count; ii++)
                        {
                            var element = neighbors[ii].Element;
                            if (element is ConcreteBeam cm)
                            {
                                // A beam outside the candidate array is passed over, and the
                                // search goes on to the next neighbour.
                                if (!concretebeam.Contains(neighbors[ii].Element))

                                    continue;

                                // The first candidate beam found ends the search at this node, so
                                // later beams at the same node are not linked.
                                new beamelementslinker(cm, (Frame)item).Update();
                                linked = true;
                                break;
                            }
                        }
                    }
                }

                // A column linked at its first node is not tried at its second.
                if (linked)
                    continue;

                {
                    var fr = item as Frame;
                    // Second end of the column: the same search as the first end, except that it
                    // does not set linked, since nothing follows it.
                    var neighbors = item.Nodes[1].Neighbours;
                    if (neighbors.Count > 1)
                    {
                        for (int ii = 0; ii < neighbors.Count; ii++)
                        {
                            var element = neighbors[ii].Element;
                            if (element is ConcreteBeam cm)
                            {
                                if (!concretebeam.Contains(neighbors[ii].Element))
                                    continue;

                                new beamelementslinker(cm, fr).Update();
                                break;
                            }
                        }
                    }
                }

            }
        }

    }

    /// <summary>
    /// Joins a column to a concrete beam it meets: the shortest link between them (the column's
    /// end dropped onto the beam's axis), or one node shared where they touch.
    /// </summary>
    class beamelementslinker
    {
        readonly ConcreteBeam beam;
        readonly Frame column;

        public beamelementslinker(ConcreteBeam beam, Frame column)
        {
            this.beam = beam;
            this.column = column;
        }

        public void Update()
        {
            // The column is passed as a one-element array. The null-conditional call makes no link
            // when ForceConnectTwoFrame returns null, for example when the two frames are not
            // within SameNodeTolerance.
            ConnectorFrame.ForceConnectTwoFrame(beam, new[] { column }, ElementConnectorManager.SameNodeTolerance)?.CreateLink();
        }
    }
}
