/*
 * Holds one mode of a modal load case as a table row: the case name, mode number, period,
 * frequency, eigenvalue and mass ratios, each result value narrowed from double to float.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
namespace Doc.Tables
{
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
        /// The caller sets no, and TableContent numbers modes from 1. Mass ratios are scaled to
        /// percent, so a ratio of 0.4521 becomes 45.21.
        /// </summary>
        public ModalResults(LoadCaseModal modalcase, ModalCaseResult result, int no)
        {
            LoadName = modalcase.Name;
            Frequency = (float)result.Frequency;
            T = (float)result.Period;
            Eigenvalue = (float)result.Eigenvalue;
            No = no;
            MassX = (float)(result.MassRatioX * 100);
            MassY = (float)(result.MassRatioY * 100);
            MassZ = (float)(result.MassRatioZ * 100);

        }
        public string LoadName { get => loadName; set => loadName= value; }
     
        public int No { get => no; set => no = value; }
        public float T { get => period; set => period = value; }
        public float Frequency { get => frequency; set => frequency = value; }
        public float Eigenvalue { get => eigenvalue; set => eigenvalue = value; }
        public float MassX { get => massX; set => massX = value; }
        public float MassY { get => massY; set => massY = value; }
        public float MassZ { get => massZ; set => massZ = value; }
    }
}
