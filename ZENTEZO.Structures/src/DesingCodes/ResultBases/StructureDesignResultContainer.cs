using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
namespace ZENTEZO.Structures.DesingCodes.ResultBases
{

		/// <summary>
		/// Base class for all structural analaysis results
		/// this class investigate how things working or not
		/// </summary>
		public class StructureDesignResultContainer : DesignResultContainer_old
		{
            public void ControlAfterAnalysis(Structure yapı)
            {
            }

            public bool IsIndefinite { get; set; }

            /// <summary>
            /// bir bütün olarak hatalı mı
            /// </summary>
            public bool HataVarmı()
            {
                // An indefinite result counts as an error on its own, without looking at any
                // notifications.
                if (IsIndefinite)
                    return IsIndefinite;


                foreach (var item in Notifications)
                {
                    // A notification counts only if it is an IProblemFounded and IsModel() holds.
                    // All other notifications are ignored, however many there are.
                    if (item is IProblemFounded analysisError && item.IsModel())
                        return true;
                }

                // Reaching here means the result is not indefinite and no notification qualified,
                // which includes the case of an empty Notifications list.
                return false;
            }


            /// <summary>
            /// calculation method
            /// </summary>
            /// <param name="combinations"></param>
            public override void Calculate(LoadCombination[] combinations)
            {
            }
        }
}
