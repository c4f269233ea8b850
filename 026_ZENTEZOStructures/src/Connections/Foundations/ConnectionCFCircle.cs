using System;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;

namespace ZENTEZO.Structures.Connections.Foundations
{
	/// <summary>
	/// Circular column base whose plate, anchor and concrete are all sized from the column end
	/// cuts.
	/// </summary>
	public class ConnectionCFCircle: ConnectionCFCircleBase
	{
		public override void SetPartsInner()
		{
			//temel pleytini ilk önce hesaplayalım.

			this.CreateOffsetedColumns();

			// One end cut, from the pipe plate, as the pipe base (ConnectionCFHac) makes it.
			this.CreateColumnCut(new ConnectionParts.EndPlate.PartPlatePipeGeneral());

			RectOfsetInfo[] tt = ColumnEndCuts.Select((x) => x.GetRectProperties()).ToArray();



			//kolon-temel kesitinden elde edilebilen en büyük dikdörtgen > temel plate büyüklüğü
			//çünkü estetik açıdan temel anchor pleytleri hariç kolondan küçük olamaz.

			AnchorFoundBasePlateCircle anchor = new AnchorFoundBasePlateCircle();
			ConnectionParts.EndPlate.PartPlateColumnBaseRadial plate = new ConnectionParts.EndPlate.PartPlateColumnBaseRadial();

			// The plate is the largest cut extent plus anchor margin and thickness on both sides.
			// For example, 300 + (40 + 20) * 2 = 420.
			plate.Height = tt.Max((x) => (x.Top - x.Bottom)) + (anchor.Margin + anchor.Thickness) * 2;
			plate.Width = tt.Max((x) => (x.Right - x.Left)) + (anchor.Margin + anchor.Thickness) * 2;


			//Anchorlarda;
			anchor.SetFromColumnCut(ColumnEndCuts[0]);

			anchor.SetCordinatesWRTColumn( new Point(0, 0).GetTranslatedPoint( plate.Width / 2,0));
			plate.SetCordinatesWRTColumn(new Point(0, 0));

			Anchor = anchor;
			BasePlate = plate;
			concrete = new ConnectionParts.EndPlate.PartPlateColumnBaseConcrete();
			concrete.SetCordinatesWRTColumn(plate.CordinatesWRTColumn);
			// Concrete rounds the plate up to the next multiple of 100, so 420 becomes 500. Its
			// thickness is 0.4 of that width, 200.
			concrete.Height = (float)(Math.Ceiling((float)plate.Height / 100) * 100);
			concrete.Width = (float)(Math.Ceiling((float)plate.Width / 100) * 100);
			concrete.Thickness = concrete.Width * 0.4f;



			Anchor.SetParents(this);
			BasePlate.SetParents(this);
			concrete.SetParents(this);

			// Queues the cut of the anchored concrete element by the pedestal, so it is added on
			// every rebuild.
			cutToMake.Add( new ConnectionCuts.CutBaseConcretePlate(AnchorConcreteElement, concrete));
		}



		#region CONSTIRIANSFUNTİONAL



		protected override void SetConstraint(ConctraintFeedBack feedback)
		{
			base.SetConstraint(feedback);
			switch (feedback.Type)
			{
				case ConctraintFeedBack.perform.init:
					break;
				case ConctraintFeedBack.perform.remove:



					break;
				default:


					break;
			}
		}


		#endregion

		#region SPECIALFUNCTIONS

		public override void SetDefaults()
		{
			base.SetDefaults();
		}

		#endregion

		#region FEM

		protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
		{
			return base.GetFemModelInfoInner();
		}


		#endregion
	}
}
