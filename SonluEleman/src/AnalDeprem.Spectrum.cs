using Genel;

namespace SonluEleman;

public partial class AnalDeprem
{
    public partial class Spectrum
    {
        /// <summary>
        /// Spektrumun kaynağı: kullanıcı tanımlı nokta listesi ya da 2007 veya 2018 deprem
        /// yönetmeliği.
        /// </summary>
        public enum Type { USERDEF, TDY2007, TDY2018 }

        /// <summary>Yönetmelik spektrumlarında 0-4 sn arasında üretilen nokta sayısı.</summary>
        public const int SpekDegSa = 41;

        /// <summary>Periyot - spektral değer noktaları, periyoda göre artan sıralı.</summary>
        public List<Vec2> Spektrum;
        /// <summary>Spektrumun kaynağı.</summary>
        public Type SpectrumType;
        /// <summary>2007 yönetmeliğinin köşe periyotları.</summary>
        public double TA, TB;
        /// <summary>Etkin yer ivmesi; 2018 spektrumlarında değerler buna oranlı tutulur.</summary>
        public double EtkinYerIvmesi;

        /// <summary>
        /// T periyodundaki spektral değer: noktalar arasında doğrusal ara değer, Carpan ile
        /// çarpılmış. Noktası olmayan yönetmelik spektrumu önce kendi tablosunu doldurur.
        /// </summary>
        public override double Value(double T)
        {
            if (Spektrum == null && SpectrumType != Type.USERDEF)
                FillSpectTDY2007(SpectrumType);
            return Carpan * GenMath.Interpolate(T, Spektrum);
        }
    }
}
