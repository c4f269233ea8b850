/*
 * Concrete radial column base with nothing of its own. Its constraint handler, defaults and FEM
 * info each just call ConnectionCFCircleBase, so it builds the plain base plate with a PlateReach
 * of zero.
 */
using System;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;

namespace ZENTEZO.Structures.Connections.Foundations
{
	public class ConnectionCFCircle: ConnectionCFCircleBase
	{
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
