using ZENTEZO.Numerics.Properties;

namespace ZENTEZO.MKL.ExtendedEigenValues {

    public partial class EigenResult {
        // Error code 1 is a failed solution; any other positive code is a convergence problem.
        private void GetErrorMessages(out string[] messages) {
            messages = new[] { CalculationEror == 1 ? Resource.ÖzdeğerÇözümündeHataOluştu : Resource.ÖzdeğerÇözümüYakınsamaSorunuOluştu };
        }
    }
}
