using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
namespace Doc.Tables
{
    /// <summary>
    /// One row of the modal results table; no numbers the mode within its modal case.
    /// </summary>
    public class ModalResults
    {
        private string loadName;
        private int no;
        private float period;
        private float frequency;
        private float eigenvalue;
        private float massX;
        private float massY;
        private float massZ;
        

        /// <summary>
        /// Eigenvalue is never set here, so its field keeps the float default of 0.
        /// </summary>
        public ModalResults(LoadCaseModal modalcase, ModalCaseResult result, int no)
        {
            LoadName = modalcase.Name;
            Frequency = result.Frequency;
            T = result.Period;
            No = no;
            // Multiplying by 100 turns a ratio into a percentage, so 0.25 becomes 25.
            MassX = result.Tx * 100;
            MassY =result.Ty * 100;
            MassZ = result.Tz * 100;

        }
        public string LoadName { get => default; set => loadName= value; }
     
        public int No { get => 0; set => no = value; }
        public float T { get => 0; set => period = value; }
        public float Frequency { get => 0; set => frequency = value; }
        public float Eigenvalue { get => 0; set => eigenvalue = value; }
        public float MassX { get => 0; set => massX = value; }
        public float MassY { get => 0; set => massY = value; }
        public float MassZ { get => 0; set => massZ = value; }
    }
}
