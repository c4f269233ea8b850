/*
 * Shifts a story diaphragm region's mass sideways by an eccentricity. AddEccantricLoad adds extra
 * DOFInfo entries, in proportion to a load, to a MassSource. ModifyMassSource instead rescales the
 * masses of every shell point and line, through momemass, until the mass centre lies near a
 * target. Both share findmasscenter, which reads dead-load point values from the region's surfaces
 * and lines. Both set the target centre as the parent story's CenterOffset divided by the total
 * surface area. momemass clears the mass source before refilling it, so any entries it held are
 * replaced.
 */
namespace ZENTEZO.FiniteElements
{
	using System;
	using System.Diagnostics;
	using System.Linq;
	using CoreApi;
	using CoreApi.AutoSaving;
	using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
	using ZENTEZO.Numerics.LinearAlgebra;

	public partial class StoryDiyaframRegionFea : AutoSavable
	{
		/// <summary>
		/// Returns the span, maximum minus minimum, of all surface node coordinates along X when
		/// xdirection is true, else along Y; for example, nodes at X = 2, 5 and 9 give 7.
		/// </summary>
		public float GetDikSize(bool xdirection)
		{
			var surfs = this.Surfaces;
			float maxz = 0, minz = 0;
			if (xdirection)
			{
				// Starting from the extreme float values lets the first node set both bounds.
				maxz = float.MinValue;
				minz = float.MaxValue;
				foreach (var item in surfs)
				{

					var vectorx = item.Nodes.Select(t => t.GlobalX).ToArray();
					foreach (var item1 in vectorx)
					{
						if (item1 > maxz)
							maxz = item1;
						if (item1 < minz)
							minz = item1;
					}
				}


			}
			else
			{
				maxz = float.MinValue;
				minz = float.MaxValue;
				foreach (var item in surfs)
				{

					var vectorx = item.Nodes.Select(t => t.GlobalY).ToArray();
					foreach (var item1 in vectorx)
					{
						if (item1 > maxz)
							maxz = item1;
						if (item1 < minz)
							minz = item1;
					}
				}
			}

			return maxz - minz;
		}

		public void AddEccantricLoad(double[] load, MassSource msource, float eksantiristedeğeri, bool xdirection)
		{
			// A zero eccentricity adds nothing. So does a load whose components 0 and 2 are both
			// below 0.0001.
			if (eksantiristedeğeri == 0.0f)
				return;
			if (Math.Abs(load[0]) < 0.0001 && Math.Abs(load[2]) < 0.0001
				)
			{
				return;
			}
			ZENTEZOException.Assert(xdirection == true || xdirection == false);

			// findinfo may clear and refill msource through momemass before this method adds its
			// entries.
			this.findinfo(msource, load, xdirection, out var totalmass, out var centerlocation, out var totalkesme);
			Debug.Assert(totalmass > 0);
			double ey;
			if (xdirection)
				ey = eksantiristedeğeri * totalkesme;
			else
				ey = -eksantiristedeğeri * totalkesme;
			// Since ey / totalkesme is ±eksantiristedeğeri, dt is the eccentricity times load[2] /
			// totalmass; for example, 0.05, 10 and 200 give 0.0025. Factors of 0.001 or less add
			// no entry.
			var dt = (ey * (load[2] / totalmass)) / totalkesme;
			var dt2 = (-ey * (load[0] / totalmass)) / totalkesme;
			if (Math.Abs(dt) > 0.001)
			{
				var result = new DOFInfo(this, load[0] * dt);
				msource.AddDOFInfo(result);
			}
			if (Math.Abs(dt2) > 0.001)
			{
				var result = new DOFInfo(this, load[2] * dt2);
				msource.AddDOFInfo(result);
			}
		}




		private void findinfo(MassSource msource, double[] load, bool xdirection, out double totalmass, out double centerlocation, out double totalkesme)
		{
			// totalkesme is the sum of absolute surface areas; the assert keeps the later
			// divisions by it finite.
			totalkesme = 0;
			foreach (var item in this.Surfaces)
			{
				totalkesme += Math.Abs(item.GlobalArea);

			}
			ZENTEZOException.Assert(totalkesme > 0);

			var mc = this.findmasscenter(msource, xdirection, out totalmass);
			Debug.Assert(totalmass > 0);
			centerlocation = 0;
			foreach (var item in this.Surfaces)
			{
				if (xdirection)
					centerlocation += Math.Abs(item.GlobalArea) * Math.Abs(item.GetSurfaceCentroid().X);
				else
					centerlocation += Math.Abs(item.GlobalArea) * Math.Abs(item.GetSurfaceCentroid().Y);
			}
			// The target centre is the story's CenterOffset divided by the total area.
			centerlocation = this.ParentStory.CenterOffset / totalkesme;
			this.momemass(msource, totalmass, mc, centerlocation, xdirection);
			// totalmass is reused here. From now on it holds the sum of the load's shell point
			// values times their absolute coordinate, which AddEccantricLoad divides by.
			totalmass = 0;
			foreach (var item in this.Surfaces)
			{
				var surfaceinfo = item.GetResultInfoOnShell(msource.Parent, load.ToMatrix(), LoadCaseDefinitions.DeadLoad,
					ResultCombinationTypes.Linear);
				foreach (var item1 in surfaceinfo.DistanceInsensitiveResult.PointResults)
				{
					double oran;
					if (xdirection)
						oran = Math.Abs(item1.Location.X);
					else
						oran = Math.Abs(item1.Location.Y);
					var c = item1.ShellPointValue * oran;
					totalmass += c;
				}
			}
		}


		public void ModifyMassSource(MassSource msource, float eksantiristedeğeri, bool xdirection)
		{
			if (eksantiristedeğeri == 0.0f)
				return;
			ZENTEZOException.Assert(xdirection == true || xdirection == false);
			var totalkesme = 0.0;
			foreach (var item in this.Surfaces)
			{
				totalkesme += Math.Abs(item.GlobalArea);
			}
			ZENTEZOException.Assert(totalkesme > 0);

			var mc = this.findmasscenter(msource, xdirection, out var totalmass);
			Debug.Assert(totalmass > 0);
			var centerlocation = 0.0;
			foreach (var item in this.Surfaces)
			{
				if (xdirection)
					centerlocation += Math.Abs(item.GlobalArea) * item.GetSurfaceCentroid().X;
				else
					centerlocation += Math.Abs(item.GlobalArea) * item.GetSurfaceCentroid().Y;
			}
			centerlocation = this.ParentStory.CenterOffset / totalkesme;
			// The loop ends only when momemass returns true.
			while (true)
			{
				var c = this.momemass(msource, totalmass, mc, centerlocation, xdirection);
				if (c == true)
					break;
			}
		}



		/// <summary>
		/// Returns the sum of |value × coordinate| over surface points and lines, and gives out the
		/// signed sum of the values as totalmass. For a line, the value along X is PointXResult +
		/// PointYResult × Angle, and along Y it is PointYResult − PointXResult × Angle.
		/// </summary>
		private double findmasscenter(MassSource msource, bool xdirection, out double totalmass)
		{
			totalmass = 0;
			double dirmultiple = 0;
			foreach (var item in this.Surfaces)
			{
				var surfaceinfo = item.GetResultInfoOnShell(msource.Parent, Matrix.Zero(6, 1), LoadCaseDefinitions.DeadLoad, ResultCombinationTypes.Linear);
				foreach (var item1 in surfaceinfo.PointResults)
				{
					var cr = item1.ShellPointValue;
					var location = item1.Location;
					var c = cr;
					totalmass += c;
					if (xdirection)
						dirmultiple += Math.Abs(Math.Abs(c) * location.X);
					else
						dirmultiple += Math.Abs(Math.Abs(c) * location.Y);
				}
			}

			foreach (var item in this.Cizgiler)
			{
				var salkomp = item.GetResultInfoOnLine(msource.Parent, Matrix.Zero(6, 1), LoadCaseDefinitions.DeadLoad, ResultCombinationTypes.Linear);
				var cr = salkomp.PointXResult;
				var cr1 = salkomp.PointYResult;
				var location = salkomp.GetGlobalLocations();
				double c;
				if (xdirection)
				{
					c = cr + cr1 * item.Angle;
				}
				else
				{
					c = cr1 - cr * item.Angle;
				}
				totalmass += c;
				if (xdirection)
					dirmultiple += Math.Abs(Math.Abs(c) * location.X);
				else
					dirmultiple += Math.Abs(Math.Abs(c) * location.Y);
			}
			return dirmultiple;
		}

		private bool momemass(MassSource msource, double toplammass, double masscenter, double hedefcenter, bool xdirection)
		{
			// The band half-width is |CenterOffset| / 50. For example, CenterOffset 10 gives 0.2,
			// so a target of 3 accepts a centre strictly between 2.8 and 3.2.
			double center = masscenter / toplammass;
			double enb = Math.Abs(this.ParentStory.CenterOffset / 50);
			if (xdirection)
			{
				if (center < hedefcenter + enb && center > hedefcenter - enb)
				{
					return true;
				}
			}
			else
			{
				if (center < hedefcenter + enb && center > hedefcenter - enb)
				{
					return true;
				}
			}

			// Here totalkesme is the reciprocal of the distance between the centre and the target.
			var totalkesme = 1 / (Math.Abs(hedefcenter - center));
			// Clearing first makes the factors below replace earlier entries rather than add to
			// them.
			msource.Clear();
			foreach (var item in this.Surfaces)
			{
				var surfaceinfo = item.GetResultInfoOnShell(msource.Parent, Matrix.Zero(6, 1), LoadCaseDefinitions.DeadLoad, ResultCombinationTypes.Linear);
				foreach (var item1 in surfaceinfo.PointResults)
				{
					var cr = item1.ShellPointValue;
					var location = item1.Location;
					var c = cr;
					double vec;
					if (xdirection)
					{
						vec = location.X * c;
					}
					else
					{
						vec = location.Y * c;
					}
					// The factor is sqrt(M / (M + |vec / distance|)). For example, M = 100, vec =
					// 20 and distance 0.5 give sqrt(100 / 140) ≈ 0.845, applied alike to all six
					// degrees of freedom.
					var kr = Math.Sqrt(toplammass / (toplammass + Math.Abs(vec * totalkesme)));
					var result = new DOFInfo(item1, new double[] { kr, kr, kr, kr, kr, kr });
					msource.AddDOFInfo(result);
				}
			}

			// Line values are combined along the direction just as in findmasscenter.
			foreach (var item in this.Cizgiler)
			{
				var salkomp = item.GetResultInfoOnLine(msource.Parent, Matrix.Zero(6, 1), LoadCaseDefinitions.DeadLoad, ResultCombinationTypes.Linear);
				var cr = salkomp.PointXResult;
				var cr1 = salkomp.PointYResult;
				var location = salkomp.GetGlobalLocations();
				double c;

				if (xdirection)
				{
					c = cr + cr1 * item.Angle;
				}
				else
				{
					c = cr1 - cr * item.Angle;
				}
				double vec;
				if (xdirection)
				{
					vec = location.X * c;
				}
				else
				{
					vec = location.Y * c;
				}
				var kr = Math.Sqrt(toplammass / (toplammass + Math.Abs(vec * totalkesme)));
				var result = new DOFInfo(item, new double[] { kr, kr, kr, kr, kr, kr });
				msource.AddDOFInfo(result);
			}
			// false tells the caller that the centre was outside the band and the mass source has
			// been rewritten.
			return false;
		}


	}
}
