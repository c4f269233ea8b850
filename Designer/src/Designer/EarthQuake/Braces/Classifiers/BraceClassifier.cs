/*
 * Sorts the beams of a structure into eccentric brace groups, central brace groups and the
 * remaining braces. Calculate runs calculatedışmerkez first and calculatemerkezi second, then
 * keeps every d2 beam still in AllBeams that neither result lists as a brace. calculatedışmerkez
 * orders candidate beams by the location of their first column connection and cuts that sequence
 * into segments wherever a storey location falls between two neighbouring beams. calculatemerkezi
 * walks column levels by start-node height, computes two reference points per qualifying brace,
 * stores rays in one holder per storey and finally removes the processed braces from AllBeams. The
 * holders then build the returned central brace objects.
 */
using System.Linq;
using System.Collections.Generic;
using Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts;


namespace Designer.EarthQuake.Braces.Classifiers
{
	public static class BraceClassifier
	{

		/// <summary>
		/// Brace levhalarını hesaplar
		/// </summary>
		public static void Calculate(Structure yapı, out BraceDısmerkezGroups[] dışmerkexcaprazlar,
		out BraceMerkezi[] merkezicapraz, out Frame[] otherbraces)
		{


            // The out parameters are copied into locals because a lambda cannot read an out
            // parameter, and the otherbraces filter below needs both arrays.
            var dışmerkez = dışmerkexcaprazlar = calculatedışmerkez(yapı);
            var merkezi = merkezicapraz = calculatemerkezi(yapı);

            // A beam goes to otherbraces only when it is d2 and is reference-unequal to every
            // brace of every non-null group from both results; braces that calculatemerkezi
            // removed from AllBeams are already gone from this source list.
            otherbraces = yapı.AllBeams.Where(p => p.d2)
                .Where(p =>
            dışmerkez.Where(p => p != null).All(m => m.braces.All(k => k != p)) &&
            merkezi.Where(p => p != null).All(m => m.braces.All(k => k != p))).ToArray();

        }






		public static BraceDısmerkezGroups[] calculatedışmerkez(Structure yapı)
		{

            // Only storeys with zstart at or above zero and zend above zero take part; storey[0]
            // is read below, so at least one such storey is required.
            var storey = yapı.SeismicStoreys.Where(p => p.zstart >= 0 && p.zend > 0).ToArray();
            // Candidates are d2 loadable beams with exactly two connections, both to column-type
            // parts, sorted ascending by the first connection's location.
            var orderlyList = yapı.AllBeams
                         .Where(p => p.d2)
                         .Where(p => p.beamPlusColumnConnections.Count == 2
                         && p.beamPlusColumnConnections[0].connectePart.IsColumnType
                         && p.beamPlusColumnConnections[1].connectePart.IsColumnType
                         && p.ReferenceType == ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR



                         ).OrderBy(p => p.beamPlusColumnConnections.First().connectePart.Location)
                          .ToList();

            // The list starts with one empty segment so the first beam has a segment to join.
            List<List<SteelBeam>> beamsegments = new List<List<SteelBeam>>() { new List<SteelBeam>() };



            var lastbeam = (SteelBeam?)null;
            // First() here requires at least one candidate beam.
            var lastbeamloc = orderlyList.First().beamPlusColumnConnections.First().connectePart.Location;

            var conzn = orderlyList.FirstOrDefault(p => p.beamPlusColumnConnections.First().connectePart.Location > storey[0].zend);






            List<double> loclist = [];
            lastbeamloc = conzn?.beamPlusColumnConnections.First().connectePart.Location ?? 0;
            lastbeamloc = conzn?.beamPlusColumnConnections.First().connectePart.Location ?? 0;

            var conzn0 = orderlyList.LastOrDefault(p => p.beamPlusColumnConnections.First().connectePart.Location < storey[0].zstart);


            // This is the value of lastbeamloc the storey loop and the first beam comparison read:
            // the location of the last candidate below the first storey's start, or 0 when none
            // lies below it.
            lastbeamloc = conzn0?.beamPlusColumnConnections.First().connectePart.Location ?? 0;


            var firststoreynumber = -1;


            // Each storey gets the same lastbeamloc entry in loclist, and firststoreynumber ends
            // as the highest index whose zstart is at or below it; for storeys starting at 0, 300
            // and 600 with lastbeamloc 0, loclist is [0, 0, 0] and firststoreynumber is 0.
            for (int i = 0; i < storey.Length; i++)
            {
                var item = storey[i];
                loclist.Add(lastbeamloc);

                if (item.zstart <= lastbeamloc)
                {
                    firststoreynumber = i;
                }
            }





            foreach (var beam in orderlyList)
            {
                // The first beam opens the first segment without any storey test, and lastbeamloc
                // is left as set above.
                if (lastbeam == null)
                {
                    lastbeam = beam;
                    beamsegments[^1].Add(beam);
                    continue;
                }


                var currentloc = beam.beamPlusColumnConnections.First().connectePart.Location;


                var passed = false;
                // A storey boundary counts as crossed when the storey starts at or below the
                // current beam and its loclist entry lies strictly between the previous and
                // current locations; with an entry of 250, previous 200 and current 320, passed
                // becomes true.
                for (int i = firststoreynumber; i < storey.Length; i++)
                {

                    if (storey[i].zstart <= currentloc)
                    {

                        if (loclist[i] < currentloc && loclist[i] > lastbeamloc)
                        {

                            passed = true;
                        }


                    }

                }


                // Updated before the segment decision so the next beam is compared against this
                // one.
                lastbeamloc = currentloc;


                if (passed == false)
                    beamsegments[^1].Add(beam);
                else
                {
                    // A crossed boundary starts a new segment that begins with the current beam.
                    beamsegments.Add([]);

                    beamsegments[^1].Add(beam);
                }


            }

            // Segments holding a single beam are dropped, so every returned group has at least two
            // beams.
            beamsegments = beamsegments.Where(p => p.Count > 1).ToList();
            /// <summary>
            /// Groups of different earthquake brace banks to be generated
            /// </summary>
            var braceholders = beamsegments.Select(p => new BraceDısmerkezGroups(p)).ToArray();




            return braceholders;
        }

        /// <summary>
        /// Merkezi çapraz gruplarını dond
        /// </summary>
        public static BraceMerkezi[] calculatemerkezi(Structure yapı, BraceSesimicType bracetype = default)
        {
            // Same storey filter as the eccentric path, giving one holder per storey below.
            var storey = yapı.SeismicStoreys.Where(p => p.zstart >= 0 && p.zend > 0).ToArray();




            var kolonlar = yapı.AllColumns;


            // Columns are grouped by the Z of their start node, so each group is one column level,
            // ordered bottom to top.
            var kolonorder = yapı.AllColumns.OrderBy(p => p.Node_StartCapacity.Node.Z).GroupBy(p => p.Node_StartCapacity.Node.Z, p => p);



            // For each storey, the holder's level is the lowest column-level Z at or above the
            // storey's zstart, read from the first column of each group; First throws when no
            // level reaches that height.
            var storeylocationwitcktr = storey.Select(p =>
           new BraceHolderMerkezi(kolonorder.Select(k => k.First()).Select(p => p.Node_StartCapacity.Node.Z).First(k => k >= p.zstart), p.storeyNumber, bracetype)

            ).ToList();


            var group = kolonorder.ToList();

            var groupsave = group.ToList();


            List<ZENTEZO.Structures.StructureElements.Frames.SteelBeam> todelete = new List<ZENTEZO.Structures.StructureElements.Frames.SteelBeam>();
            // Index i is used both for the column level and for storeylocationwitcktr, so level i
            // writes into the holder of storey i; there must be at least as many holders as levels
            // that produce a brace.
            for (int i = 0; i < group.Count; i++)
            {
                var item = group.ElementAt(i);
                var group1 = group[i];


                // Loadable beams attached at the start nodes of this level's columns, possibly
                // with repeats when two columns share a beam.
                var r = group1.SelectMany(p => p.Node_StartCapacity.AllConnectionBeamsOrStrengthMain()).Where(p => p.ReferenceType == ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR).ToList();


                // Grouping by beam length only changes the order in which the beams are visited.
                var beamforrbrace = r.GroupBy(p => p.GetLength(ZENTEZO.Structures.StructureElements.Frames.ColumnBeamOrderType.Beam));


                foreach (var beamg in beamforrbrace)
                {


                    foreach (var beam in beamg)
                    {
                        // With the default brace type only beams whose Parentbrace is one of the
                        // two mandatory central kinds go on; the else-if test is checked only when
                        // the first test lets the beam through, and it drops non-brace beams
                        // unless the type is NohabitOnly.
                        if (bracetype == default && beam.Parentbrace is not (BraceType.merkezicaprazMandatory or BraceType.merkezicaprazdistancemandatory))
                        {
                            continue;
                        }
                        else if (bracetype != BraceSesimicType.NohabitOnly && (beam.IsBrace == false))
                        {
                            continue;
                        }


                        // DistancedOnly additionally keeps only distanced braces.
                        if (bracetype == BraceSesimicType.DistancedOnly && beam.IsDistancedBrace == false)
                        {
                            continue;
                        }

                        var col1 = beam.Columns.First();

                        var col2 = beam.Columns.Last();


                        // l1 and l2 hold the loadable beams at each column's start node whose XY
                        // direction is not colinear with that column's.
                        var l1 = col1.Node_StartCapacity.AllConnectionBeamsOrStrengthMain().Where(p => p.ReferenceType == ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR).Where(p => !p.DirectionXY().IsColinearTo(col1.DirectionXY(), false)).ToArray();

                        var l2 = col2.Node_StartCapacity.AllConnectionBeamsOrStrengthMain().Where(p => p.ReferenceType == ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR).Where(p => !p.DirectionXY().IsColinearTo(col2.DirectionXY(), false)).ToArray();

                        // A beam present in both lists links the two columns and selects the
                        // shorter placement branch below.
                        var l1yeni = l1.Where(p => l2.Any(k => k == p)).FirstOrDefault();


                        Vector3d villanelposition0, villanelposition1;

                        var angle = beam.AngleforYZ();
                        // Braces lying at 0 or 180 degrees in the YZ plane are skipped before any
                        // rays are added.
                        if (angle == 0 || angle == 180)
                        {
                            continue;
                        }

                        if (l1yeni == null)
                        {


                            var minzlocation = l1.MinBy(p => p.End.Z);

                            var minzlocation1 = l2.MinBy(p => p.End.Z);


                            var maxzlocation = l1.MaxBy(p => p.End.Z);

                            var maxzlocation1 = l2.MaxBy(p => p.End.Z);




                            // minbeam is the higher of the two lowest-ending beams and maxbeam the
                            // lower of the two highest-ending beams, giving the tightest vertical
                            // bounds around the brace.
                            var minbeam = minzlocation.End.Z > minzlocation1.End.Z ? minzlocation : minzlocation1;

                            var maxbeam = maxzlocation.End.Z > maxzlocation1.End.Z ? maxzlocation1 : maxzlocation;



                            // The far node of minbeam is taken at col1 or col2 depending on which
                            // of its ends lies farther in XZ from the brace.
                            var beamdirectionmin = minbeam.Start.DistanceToXZ(beam.Start) > minbeam.End.DistanceToXZ(beam.End)
                                ? minbeam.NextNode(col1).ToVector3d()
                                : minbeam.NextNode(col2).ToVector3d();

                            {


                                var beamdirectionmax = maxbeam.Start.DistanceToXZ(beam.Start) > maxbeam.End.DistanceToXZ(beam.End)
                                ? maxbeam.NextNode(col1).ToVector3d()
                                : maxbeam.NextNode(col2).ToVector3d();


                                {

                                    // point1 is where the line through the two bounding nodes
                                    // meets the brace line, and each reference position is the
                                    // midpoint toward one bounding node; with point1 at (0,0,0)
                                    // and beamdirectionmin at (0,0,400), villanelposition0 is
                                    // (0,0,200).
                                    var point1 = beamdirectionmin.IntersectionOfTwoLines(beamdirectionmax, beam.Start, beam.End);



                                    villanelposition0 = point1.Interpolate(beamdirectionmin, 0.5);
                                    villanelposition1 = point1.Interpolate(beamdirectionmax, 0.5);


                                }
                            }
                        }
                        else
                        {
                            // With a shared beam, each reference point lies 10 percent or 90
                            // percent of the way between the highest beam's far nodes at col1 and
                            // col2, chosen by whether the brace's YZ angle is below 180; for nodes
                            // at x 0 and x 500, 10 percent gives x 50.
                            var beamdirectionmin0 = l1.MaxBy(p => p.End.Z).NextNode(col1).ToVector3d().Interpolate(l1.MaxBy(p => p.End.Z).NextNode(col2).ToVector3d(), beam.YZAngle() < 180 ? 0.1d : 0.9d);
                            var beamdirectionmin1 = l2.MaxBy(p => p.End.Z).NextNode(col1).ToVector3d().Interpolate(l2.MaxBy(p => p.End.Z).NextNode(col2).ToVector3d(), beam.YZAngle() < 180 ? 0.1d : 0.9d);

                            villanelposition0 = beamdirectionmin0;
                            villanelposition1 = beamdirectionmin1;

                        }



                        {
                            var diraroundb = beam.DirectionXY();
                            // The brace direction is snapped to the X axis when colinear with it
                            // and to the Y axis otherwise, and the rays point opposite to that
                            // axis.
                            diraroundb = Vector3d.XAxis.IsColinearTo(diraroundb) ? Vector3d.XAxis : Vector3d.YAxis;
                            storeylocationwitcktr[i].Add(beam, [
                                new RayD(villanelposition0,(-diraroundb)),
                            new RayD(villanelposition1,(-diraroundb))
                                ]);
                        }
                        {

                            var loc0 = beam.Start;
                            var loc1 = beam.End;

                            // The higher end of the brace is the origin of both top rays: one
                            // continues away from the lower end, the other points toward the
                            // reference position on that side, each with the brace length.
                            if (loc0.Z < loc1.Z)
                            {


                                storeylocationwitcktr[i].TopBeamRays.Add(new RayD(loc1, (loc1 - loc0).Direction, 0, beam.Length));
                                storeylocationwitcktr[i].TopBeamRaysAsMain.Add(new RayD(loc1, (villanelposition1-loc1).Direction, 0, beam.Length));

                            }
                            else
                            {

                                storeylocationwitcktr[i].TopBeamRays.Add(new RayD(loc0, (loc0 - loc1).Direction, 0, beam.Length));

                                storeylocationwitcktr[i].TopBeamRaysAsMain.Add(new RayD(loc0, (villanelposition0-loc0).Direction, 0, beam.Length));




                            }
                        }


                        var diraround = Vector3d.XAxis.IsColinearTo(beam.DirectionXY()) ? Vector3d.XAxis : Vector3d.YAxis;

                        // Both vertical rays share a length equal to the spacing between the two
                        // reference positions.
                        storeylocationwitcktr[i].AsVertical.Add(new RayD(villanelposition0, -diraround, 0, villanelposition0.DistanceTo(villanelposition1)));
                        storeylocationwitcktr[i].AsVertical.Add(new RayD(villanelposition1, -diraround, 0, villanelposition0.DistanceTo(villanelposition1)));




                        // These two rays start at the reference positions and point away from each
                        // other along the line joining them.
                        storeylocationwitcktr[i].AnotherBeamRays.Add(new RayD(villanelposition1, (villanelposition1 - villanelposition0).Direction, 0, beam.Length));
                        storeylocationwitcktr[i].AnotherBeamRays.Add(new RayD(villanelposition0, (villanelposition0 - villanelposition1).Direction, 0, beam.Length));



                        todelete.Add(beam);


                    }
                }

			}



			// Removal happens after all levels are visited, so these braces are absent from
			// AllBeams when Calculate builds otherbraces.
			foreach (var item in todelete)
			{
				yapı.AllBeams.Remove(item);
			}
			// Every storey holder is turned into a brace object, including holders that received
			// no beams.
			return storeylocationwitcktr.Select(p => p.CreateBrace()).ToArray();





		}



	}
}
