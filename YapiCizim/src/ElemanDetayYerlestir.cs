/*
 * Prepares rows for placing element details around a main drawing. The constructor takes the
 * vertical extent of the entities drawn from AnaCizIlkEntityNo onward, widened by the row gap, as
 * its first and last row positions. EntityListManipule finds that extent by folding the bounds of
 * every entity from a given index to the end into a minimum and a maximum corner.
 */
using nDrawing;
using static YapiCizim.EntityListManipule;
using ZENTEZO.Structures;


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

        internal ElemanDetayYerlestir(AllEntityCollections d, double SatirAra, int AnaCizIlkEntityNo, int IlkYerlesElemanEntityNo)
        {
            this.SatirAra = SatirAra;
            this.SatCizBas = IlkYerlesElemanEntityNo;
            this.SatirIcYer = 0;
            // With a main drawing spanning y 2 to 10 and a gap of 1, SatirBas is 1 and SatirSon is
            // 11, and the current row starts at 1. Each call rescans the entities.
            this.SatirBas = GetMinY(d, AnaCizIlkEntityNo) - SatirAra;
            this.SatirSon = GetMaxY(d, AnaCizIlkEntityNo) + SatirAra;

            this.SatirYer = SatirBas;
        }

        internal void SatirYerles(int ParcaCizBas)
        {
        }


    }
}

namespace YapiCizim
{
    /// <summary>
    /// Reads of the entities drawn from a given entity number on.
    /// </summary>
    internal static class EntityListManipule
    {
        internal static double GetMinY(AllEntityCollections d, int From) => Extremes(d, From)[0].Y;

        internal static double GetMaxY(AllEntityCollections d, int From) => Extremes(d, From)[1].Y;

        internal static double GetMaxX(AllEntityCollections d, int From) => Extremes(d, From)[1].X;

        static Genel.Vec2[] Extremes(AllEntityCollections d, int From)
        {
            // Starts inverted, so when no entity lies at From or after it, the minimum stays at
            // double.MaxValue and the maximum at double.MinValue.
            Genel.Vec2[] e = { new Genel.Vec2(double.MaxValue, double.MaxValue), new Genel.Vec2(double.MinValue, double.MinValue) };
            for (int i = From; i < d.Entities.Count; i++)
                Entity.AddExtremesTo(ref e, d.Entities[i].Bounds());
            return e;
        }
    }
}
