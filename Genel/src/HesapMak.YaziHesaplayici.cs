using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Genel
{
    public partial class HesapMak
    {
        public static partial class YaziHesaplayici
        {
            /// <summary>
            /// Read position of the parser in the formula being read.
            /// </summary>
            private static int currentPosition;

            /// <summary>
            /// Works out a token list that holds only numbers and + - * /: first * and / from left
            /// to right, then + and -. A list that does not go number, operator, number ... (an
            /// operator without its number, two numbers side by side, a token left from ^ or a
            /// function) is a malformed formula and throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double Hesapla_(List<Temel> temel)
            {
                List<Temel> terimler = new List<Temel>();
                for (int i = 0; i < temel.Count; i++)
                {
                    Temel t = temel[i];
                    if (t.islem == Islemler.carp || t.islem == Islemler.bol)
                    {
                        if (terimler.Count == 0 || terimler[^1].islem != Islemler.sayi || i + 1 >= temel.Count || temel[i + 1].islem != Islemler.sayi)
                            throw new Exception($"{t} işleminin iki yanında sayı olmalı");
                        double sol = terimler[^1].sayi;
                        double sag = temel[++i].sayi;
                        terimler[^1] = new Temel(t.islem == Islemler.carp ? sol * sag : sol / sag);
                    }
                    else
                        terimler.Add(t);
                }

                double sonuc = 0;
                Islemler isaret = Islemler.top;
                bool sayiBekleniyor = true;
                for (int i = 0; i < terimler.Count; i++)
                {
                    Temel t = terimler[i];
                    if (t.islem == Islemler.sayi)
                    {
                        if (!sayiBekleniyor) throw new Exception("İki sayı arasında işlem yok");
                        sonuc = isaret == Islemler.top ? sonuc + t.sayi : sonuc - t.sayi;
                        sayiBekleniyor = false;
                    }
                    else if ((t.islem == Islemler.top || t.islem == Islemler.cik) && (!sayiBekleniyor || i == 0))
                    {
                        isaret = t.islem;
                        sayiBekleniyor = true;
                    }
                    else
                        throw new Exception($"{t} yerinde değil");
                }
                if (sayiBekleniyor) throw new Exception("Denklem eksik");
                return sonuc;
            }
        }
    }
}
