using FastWritableSiemensCT;
using STA.Generic;
using nDrawing;
using Base;
using static YapiCizim.EntityListManipule;
using ZENTEZO.Structures;
using Helper = Base.Helper;


namespace YapiCizim
{
    internal class ElemanDetayYerlestir
    {
        double SatirBas;
        double SatirSon;
        double SatirYer;
        double SatirIcYer;
        double SatirAra;
        int SatCizBas;

        internal bool SoldanSaga;

        /// <summary>
        /// The row band runs from SatirAra below the lowest Y to SatirAra above the highest Y of
        /// the entities from AnaCizIlkEntityNo on. For example, Y 0..500 with SatirAra 50 gives a
        /// band of -50..550.
        /// </summary>
        internal ElemanDetayYerlestir(AllEntityCollections d, double SatirAra, int AnaCizIlkEntityNo, int IlkYerlesElemanEntityNo)
        {
            this.SatirAra = SatirAra;
            this.SatCizBas = IlkYerlesElemanEntityNo;
            this.SatirIcYer = 0;
            this.SatirBas = GetMinY(d, AnaCizIlkEntityNo) - SatirAra;
            this.SatirSon = GetMaxY(d, AnaCizIlkEntityNo) + SatirAra;

            // Placement starts at the low edge of the band.
            this.SatirYer = SatirBas;
        }

        internal void SatirYerles(int ParcaCizBas)
        {
        }


    }
}
