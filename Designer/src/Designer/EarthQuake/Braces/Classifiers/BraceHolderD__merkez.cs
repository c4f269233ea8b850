/*
 * Keeps one beam and its list of braces for eccentric brace grouping. GetStartAndEndColumns splits
 * the columns connected to a frame into left and right sets, GetBraceGroups wraps each brace in
 * its own group, and GetDisMerkezPoint finds where a ray aimed at a beam's section center meets
 * that beam.
 */
using System.Linq;
using Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSystems;
using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts;


namespace Designer.EarthQuake.Braces.Classifiers
{
	internal class BraceHolderDışmerkez
	{
		public SteelBeam beam;
        public List<SteelBeam> braces = [];
		public bool isdelete;

		public bool IsMainBeam(BraceHolderDışmerkez a)
		{
			return true;
		}

		public void GetStartAndEndColumns(Frame a,out FrameSystem<SteelColumn> leftcol, out FrameSystem<SteelColumn> rightcol)
		{

			// Columns and beams are both taken from the frames connected to a, while the side test
			// below measures against this holder's beam field.
			var allcolumns = a.AllConnectionFrames().Where(p => p.IsColumn).ToList();
			var allbeams = a.AllConnectionFrames().Where(p => p.IsBeam).ToList();

			leftcol = new();
			rightcol = new();


            foreach (SteelColumn item in allcolumns)
            {
                // A column already listed on the holder's beam is removed from beam.Columns and
                // put on neither side, which changes that beam's column list.
                if (beam.Columns.Any(p => p == item))
				{
					beam.Columns.Remove(item);
					continue;
                }
                var dir = item.DirectionXY();
                var dirbeam = allbeams.FirstOrDefault(p => p.DirectionXY().IsColinearTo(dir));

                // A column with no colinear connected beam goes to neither side.
                if (dirbeam == null)
                    continue;
                // The column goes left when the colinear beam's start is farther in XZ from the
                // holder beam's start than its end is, otherwise right.
                if (dirbeam.Start.DistanceToXZ(beam.Start) > dirbeam.End.DistanceToXZ(beam.Start))
                    leftcol.Add(item);
                else
                    rightcol.Add(item);
            }
		}
		public void loop(SteelBeam b)
		{
		}

		public BraceDısmerkezGroups[] GetBraceGroups()
        {
			var remained = this.braces.ToList();
            var BraceDısmerkezGroupslist = new List<BraceDısmerkezGroups> { };



            
			// Each pass takes the first remaining brace, so the result has one single-brace group
			// per brace in list order and is empty when there are no braces.
			while (remained.Count>0)
			{
				var ilk = remained.First();

                remained.Remove(ilk);
                BraceDısmerkezGroupslist.Add(new BraceDısmerkezGroups([ilk]));
            }
				      
			return BraceDısmerkezGroupslist.ToArray();
		}

        enum BraceDir
		{
			KirişBaşınaDoğru,

			KirişSonunaDoğru
			

		}

		Vector3d GetDisMerkezPoint(RayD first, SteelBeam a)
        {





            var loc = a.Start;
            // When the ray starts at the beam start's height, the beam end is used as the
            // reference location instead.
            if (first.lineString.Start.z == a.Start.Z)
                loc = a.End;



            var checkloc = loc == a.Start ? a.End : a.Start;




      

            var check1 = first.lineString.FirstOrDefault(p => p.DistanceTo(checkloc) < 0.01);

            // The new ray keeps the original origin but aims at the beam's section center, and its
            // hit point on the beam is returned.
            var newdir = (a.SectionCenterVector - first.Start).Direction;



            var newfirstrayd = new RayD(first.Start, newdir);





            var Point3d = a.RayDIntersectionPoint3d(newfirstrayd);

            return Point3d;
        }
    }
}
