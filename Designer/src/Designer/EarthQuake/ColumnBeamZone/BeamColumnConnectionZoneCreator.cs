/*
 * Creates beam–column connection zones on the columns of a frame system and links beams to them.
 * GetBeamColumnConnectionZone keeps a worklist of loadable columns and, on each pass, picks the
 * first one whose start node has no positive TotalSapmaSınırı. If that column already touches a
 * beam recorded earlier, its beams are linked to the existing zone; otherwise the column gets a
 * new zone and its loadable beams with sufficient zones are linked and recorded. Every picked
 * column leaves the worklist, and the result is the set of loadable columns whose start node is a
 * zone.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSystems;

namespace Designer.EarthQuake.ColumnBeamZone
{
    /// <summary>
    /// Kolonlar üzerindeki bölgeleri ekler eğer üzerindeyse
    /// </summary>
    class BeamColumnConnectionZoneCreator
    {
        public static BeamColumnConnectionZone[] CreateZones()
        {
            return null;
        }

        /// <summary>
        /// Kolonlar üzerindeki bölgeleri ekler eğer üzerindeyse.
        /// </summary>
        private static BeamColumnConnectionZone[] GetBeamColumnConnectionZone(FrameSystem<SteelColumn> columns)
        {
            // Beams already linked to a zone, shared by every pass so later columns reuse those
            // zones instead of creating new ones.
            HashSet<SteelBeam> beamshash= new HashSet<SteelBeam>() { };
            var columnlist =  columns.elements.Where(p => p.ReferenceType == ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR).ToList();
            SteelColumn? kolonfirst = null;



            // Each pass removes one column or breaks, so the loop ends after at most as many
            // passes as there are loadable columns plus one.
            while (true)
            {

                if (columnlist.Count == 0)
                {
                    break;
                }

                if (kolonfirst == null)
                {
                    // Columns are scanned in system order; those with a positive limit or already
                    // removed are skipped, and if none remain the loop stops even while limited
                    // columns are still in the worklist.
                    foreach (var item in columns.elements)
                    {
                        if (item.Node_StartCapacity?.TotalSapmaSınırı != null &&
                            item.Node_StartCapacity?.TotalSapmaSınırı > 0)
                        {
                            continue;
                        }

                        if (columnlist.Contains(item) == false)
                        {
                            continue;
                        }
                        kolonfirst = item;
                        break;




                    }
                }

                if (kolonfirst == null)
                {
                    break;
                }





                // The cast to SteelBeam throws for a left connection whose frame is another type.
                if (kolonfirst.Node_StartCapacity.LeftConnections.Any(ml => ml.IsBeamStrength && beamshash.Contains((SteelBeam)ml.Frame)&&ml.Frame.ReferenceType==ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR))
                {

                    // This filter omits the reference check, so the lambda below returns early for
                    // null or non-loadable beams.
                    kolonfirst.Node_StartCapacity.LeftConnections
                        .Where(Ml => Ml.IsBeamStrength && beamshash.Contains((SteelBeam)Ml.Frame))
                        .ToList().ForEach(ml =>
                        {
                            var ml2 = ml.Frame as SteelBeam;
                            if (ml2 == null || ml2.ReferenceType!= ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR)
                            {
                                return;
                            }

                            ml2.AddColumnConnection(ml2.beamPlusColumnConnections[0].connectePart as BeamColumnConnectionZone);

                        });
                    // The column leaves the worklist whether it was linked or given a new zone, so
                    // no column is handled twice.
                    columnlist.Remove(kolonfirst);
                    kolonfirst = null;
                }
                else
                {
                    // Same positive-limit test as the scan above; the column is dropped rather
                    // than retried.
                    if (IsAVaiableColumn(kolonfirst) == false)
                    {
                        columnlist.Remove(kolonfirst);
                        kolonfirst = null;
                        continue;
                    }
                    // A column whose zone could not be added is dropped without linking any beams.
                    var beamres = kolonfirst.AddBeamColumnConnectionZone();
                    if (beamres == false)
                    {
                        columnlist.Remove(kolonfirst);
                        kolonfirst = null;
                        continue;
                    }


                    // Only loadable beam connections whose first end is already a zone reporting
                    // IsYeterli are linked.
                    var beams = kolonfirst.Node_StartCapacity.LeftConnections.Where(p => p.IsBeamStrength
                    &&
                    p.Frame.ReferenceType == ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR

                    ).Where(p =>
                        {

                            if (p.beamPlusColumnConnections[0].connectePart is BeamColumnConnectionZone zone)
                            {
                                return zone.IsYeterli;
                            }

                            return false;
                        }).ToList();



                    foreach (var item in beams)
                    {
                        // Any frame that is not a SteelBeam throws here with its type in the
                        // message.
                        _ = item.Frame as SteelBeam ?? throw new System.Exception("Unexpected Beam End" + item.Frame.GetType());


                        var ml2 = item.Frame as SteelBeam;
                        if (ml2 == null || ml2.ReferenceType!= ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR)
                        {
                            continue;
                        }

                        ml2.AddColumnConnection(ml2.beamPlusColumnConnections[0].connectePart as BeamColumnConnectionZone);
                        // Throws when the first end of the beam is not a connection zone, naming
                        // the part's type.
                        var p = ml2.beamPlusColumnConnections[0].connectePart as BeamColumnConnectionZone ?? throw new System.Exception("Unexpected Beam End" + ml2.beamPlusColumnConnections[0].connectePart.GetType());

                        // Recording the beam lets later columns sharing it take the linking
                        // branch.
                        beamshash.Add(ml2);
                    }
                    columnlist.Remove(kolonfirst);
                    kolonfirst = null;
                }

            }

            var list = columns.elements.Where(p => p.ReferenceType == ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR).ToList();
            // Loadable columns whose start node is not a connection zone are left out of the
            // result.
            var countbeams = list.Select(p => (p.Node_StartCapacity as BeamColumnConnectionZone))
                .Where(
                p => p != null
                )
                .ToArray();
            return countbeams;
        }


        /// <summary>
        /// Bu Kolycak uygun mu?
        /// </summary>
        private static bool IsAVaiableColumn(SteelColumn a)
        {
            // A column counts as available when its start node or its TotalSapmaSınırı is null, or
            // when that limit is zero or less.
            if (a.Node_StartCapacity?.TotalSapmaSınırı != null &&
                            a.Node_StartCapacity?.TotalSapmaSınırı > 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Bu kiriş uygun mu? 
        /// </summary>
        private static bool UygunBir_beam(SteelBeam p)
        {
            return true;
        }

        /// <summary>
        /// Bu beam içinde geçiyor mu?
        /// </summary>
        /// <param name="kolonfirst"></param>
        /// <param name="p"></param>
        private static bool beamislength(SteelColumn kolonfirst, SteelBeam p)
        {
            return true;
        }

        private static void AssignBeams(List<SteelBeam> beams, BeamColumnConnectionZone zone, HashSet<SteelBeam> usedBeams)
        {
        }
    }
}
