/*
 * Auto-saved EC3 factors: an imperfection value of 0.005, gama0 of 1 and gama1 and gama2 of 1.35.
 * CurrentValues is a single static instance shared by all readers.
 */
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel
{
    public class Ec3ScalerValues:AutoSavable
    {
        public static Ec3ScalerValues CurrentValues=new Ec3ScalerValues();
        private float _ImperfectionValue = 0.005f, _gama0 = 1, _gama1 = 1.35f, _gama2 = 1.35f;
        public float ImperfectionValue { get => _ImperfectionValue; set => _ImperfectionValue = value; }
        public float gama0 { get => _gama0; set => _gama0 = value; }
        public float gama1 { get => _gama1; set => _gama1 = value; }
        public float gama2 { get => _gama2; set => _gama2 = value; }
    }
}
