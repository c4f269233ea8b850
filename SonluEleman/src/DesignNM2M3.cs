/// @file DesignNM2M3.cs
/// @brief Contains SonluEleman.DesignNM2M3 class

using System;
using System.Collections.Generic;
using Genel;

namespace SonluEleman
{
  [Serializable]
  //N-M2-M3 etki yapan tasarım döngüsü. Sadece kesitin özelliklerini taşıdığı için, kullanıcı tarafından prog okunmaz
  /// <summary>
  /// N-M2-M3 etki yapan tasarım döngüsü. Sadece kesitin özelliklerini taşıdığı için, kullanıcı tarafından prog okunmaz
  /// </summary>
  public partial class DesignNM2M3 : DesignBase
  {
    /// <summary>
    /// Yin kapasite eğrisini verir
    /// </summary>
    public double KapaV3UstAkma;
    /// <summary>
    /// Yang kapasite eğrisini verir
    /// </summary>
    public double KapaV3AltAkma;
    /// <summary>
    /// Yang kapasite eğrisini verir, M3 => Zayıf akma düzlemi
    /// </summary>
    public double KapaV3UstAkmaOverrideForM3Hinge;
    /// <summary>
    /// Yin kapasite eğrisini verir, M3 => Zayıf akma düzlemi
    /// </summary>
    public double KapaV3AltAkmaOverrideForM3Hinge;
    /// <summary>
    /// Yin dilim açısını kullanıcı belirler
    /// </summary>
    public int DilimSaUser;
    /// <summary>
    /// Yin eğri noktasını kullanıcı belirler
    /// </summary>
    public int DilimNoktaSaUser;
    /// <summary>
    /// Yin eğri noktalarını nlb arasında eşit, aralıklarla belirtir. Aslında bu noktalar halka uzunluğunu paylaşmayı sağlar
    /// </summary>
    public int DilimNoktaSa;
    /// <summary>
    /// Yin eğri noktalarında N sıfır iken beton basma birim deformasyonunun karesi üzerinden Mmax noktalarını bulur
    /// </summary>
    public bool ForceN0MMax;
    /// <summary>
    /// Yin kapasite eğrisi olan yüzey mevcut ise True
    /// </summary>
    public bool SimpleSurface;
    /// <summary>
    /// Basınç zonu için donatı seçimleri atanır
    /// </summary>
    public List<double> Acilar;

    /// <summary>
    /// Eğilme,normal kuvvet varsa eğik eğilme etkileri için sistemi döngüsel (eğilme düzlemi base risk düzlemi olarak belirlenmiş) çözer.
    /// </summary>
    public void KapasiteEgriHesap()
    {
      Dilim.Sect = this;
      KapaNok2Yuzey(Kap.KapaAkmaNokParam, Kap.SekilAkmaNok, out Kap.Yuzey);
      Kap.MyChgBar = new ScndFunc<string, FrameSection, int, double, int, double, double>(KapasChgBar);
    }

    public static void KapaNok2Yuzey(Vec3[,] KapasNok, Vec3[,] SekilNok, out List<List<KapasYuz>> KapaYuz)
    {
      int injektörTip;
      // The special surface layout applies only to a rectangle with 4 bars of one bar type whose
      // opposite bar pairs (0/3 and 1/2) are equal in area. injektörTip is 1 when bar 1 is larger
      // than bar 0, otherwise 0.
      if (Dilim.Sect.DsgnSect is SectRect dikdörtgen && dikdörtgen.CubSa == 4 && dikdörtgen.DonTipSa == 1 && Dilim.Sect.DonatiAlan[0] == Dilim.Sect.DonatiAlan[3] && Dilim.Sect.DonatiAlan[1] == Dilim.Sect.DonatiAlan[2])
      {
        //İnjektör kalıbı dikdörtgen 
        injektörTip = Dilim.Sect.DonatiAlan[1] > Dilim.Sect.DonatiAlan[0] ? 1 : 0;
      }
      else
        injektörTip = -1;


      // One band per pair of neighbouring point rows, so KapasNok needs at least two rows. The
      // special layout indexes rows 0, 1, 3 and 4 and so needs at least five.
      KapaYuz = new List<List<KapasYuz>>(KapasNok.GetLength(0) - 1);
      for (int j = 0; j < KapasNok.GetLength(0) - 1; ++j)
      {
        KapaYuz.Add(new List<KapasYuz>(KapasNok.GetLength(1)));
        for (int k = 0; k < KapasNok.GetLength(1); ++k)
        {
          // In the special layout, the first segment of rows 1 and 4 is skipped here and closed by
          // the extra faces added after the loop.
          if (k == 0 && (j == 1 || j == 4) && injektörTip > -1) continue; //+N0  veya -N0
          // The index wraps so the last column joins column 0 and each band closes into a ring.
          var kpj = KapasNok[j, (k + 1) % KapasNok.GetLength(1)];
          var kpj1 = KapasNok[j + 1, (k + 1) % KapasNok.GetLength(1)];
          var kpj1_ = KapasNok[j + 1, k];
          var kpj_ = KapasNok[j, k];
          if (injektörTip == -1)
            KapaYuz[j].Add(new KapasYuz(kpj, SekilNok[j, (k + 1) % SekilNok.GetLength(1)], kpj1, SekilNok[j + 1, (k + 1) % SekilNok.GetLength(1)], kpj1_, SekilNok[j + 1, k], kpj_, SekilNok[j, k]));
          else
          {
            switch (j)
            {
              case 0:

                if (k == 0)
                {// beton basma ezilme eğrisi
                  KapaYuz[j].Add(new KapasYuz(kpj, SekilNok[j, (k + 1) % SekilNok.GetLength(1)], kpj1, SekilNok[j + 1, (k + 1) % SekilNok.GetLength(1)], kpj1_, SekilNok[j + 1, k], kpj_, SekilNok[j, k]));
                }
                else // plastikersime pozisyonları burada var
                {
                  // In the special layout, row 0 keeps only one further face (k = 3 for type 0, k
                  // = 1 for type 1), whose fourth corner is the first point of the next row.
                  if (injektörTip == 0 ? (k == 3 && j == 0) : k == 1)
                    KapaYuz[j].Add(new KapasYuz(kpj, SekilNok[j, (k + 1) % SekilNok.GetLength(1)], kpj1, SekilNok[j + 1, (k + 1) % SekilNok.GetLength(1)], kpj1_, SekilNok[j + 1, k], KapasNok[j + 1, 0], SekilNok[j + 1, 0]));
                }
                break;
              case 3:
                {
                  if (k == 0)
                  {// beton basma ezilme eğrisi
                    KapaYuz[j].Add(new KapasYuz(kpj, SekilNok[j, (k + 1) % SekilNok.GetLength(1)], kpj1, SekilNok[j + 1, (k + 1) % SekilNok.GetLength(1)], kpj1_, SekilNok[j + 1, k], kpj_, SekilNok[j, k]));
                  }
                  else // plastikersime pozisyonları burada var
                  {
                    if (injektörTip == 0 ? (k == 3 && j == 3) : k == 1)
                      KapaYuz[j].Add(new KapasYuz(kpj, SekilNok[j, (k + 1) % SekilNok.GetLength(1)], kpj1, SekilNok[j + 1, (k + 1) % SekilNok.GetLength(1)], kpj1_, SekilNok[j + 1, k], KapasNok[j, 0], SekilNok[j, 0]));
                  }
                  break;
                }

              case 1:
                if (injektörTip == 0) // Manşet üzerine plastik kesme ver
                  KapaYuz[j].Add(new KapasYuz(KapasNok[j, 0], SekilNok[j, 0], kpj, SekilNok[j, (k + 1) % SekilNok.GetLength(1)], kpj1, SekilNok[j + 1, (k + 1) % SekilNok.GetLength(1)], KapasNok[j + 1, 0], SekilNok[j + 1, 0]));
                else
                  KapaYuz[j].Add(new KapasYuz(kpj, SekilNok[j, (k + 1) % SekilNok.GetLength(1)], kpj1, SekilNok[j + 1, (k + 1) % SekilNok.GetLength(1)], kpj1_, SekilNok[j + 1, k], KapasNok[j+1, 0], SekilNok[j + 1, 0]));
                break;
              case 4:
                if (injektörTip == 0)
                  KapaYuz[j].Add(new KapasYuz(KapasNok[j, 0], SekilNok[j, 0], kpj, SekilNok[j, (k + 1) % SekilNok.GetLength(1)], kpj1, SekilNok[j + 1, (k + 1) % SekilNok.GetLength(1)], KapasNok[j + 1, 0], SekilNok[j + 1, 0]));
                else
                  KapaYuz[j].Add(new KapasYuz(kpj, SekilNok[j, (k + 1) % SekilNok.GetLength(1)], kpj1, SekilNok[j + 1, (k + 1) % SekilNok.GetLength(1)], kpj1_, SekilNok[j + 1, k], KapasNok[j, 0], SekilNok[j,0]));
                break;
            }
          }
        }
      }
      // Adds the closing faces that join the first points of rows 0, 1, 3 and 4. The corner order
      // differs between the two layout types.
      if (injektörTip > -1)
      {
        var kpj = KapasNok[0, 0];
        var kpj0 = KapasNok[1, 0];
        var kpj1 = KapasNok[3, 0];
        var kpj2 = KapasNok[4, 0];
        if (injektörTip == 0)
        {//manşet çelik çekme eğrisi
          if (KapaYuz.Count < 5) KapaYuz.Add(new List<KapasYuz>());
          KapaYuz[1].Add(new KapasYuz(kpj, SekilNok[0,0], kpj1, SekilNok[3, 0], kpj2, SekilNok[4, 0], kpj0, SekilNok[1, 0]));
          KapaYuz[4].Add(new KapasYuz(kpj0, SekilNok[1, 0], kpj1, SekilNok[3, 0], kpj2, SekilNok[4, 0], kpj, SekilNok[0,0]));
        }
        else
        {//injektör beton çekme ezilme eğrisi
          KapaYuz[0].Add(new KapasYuz(kpj, SekilNok[0,0], kpj0, SekilNok[1, 0], kpj2, SekilNok[4, 0], kpj1, SekilNok[3,0]));
          KapaYuz[3].Add(new KapasYuz(kpj, SekilNok[0,0], kpj0, SekilNok[1, 0], kpj1, SekilNok[3,0], kpj2, SekilNok[4, 0]));
        }
      }
    }

    void KapasChgBar(string ad, FrameSection kesit, int no1, double deger1, int no2, double deger2, double deger3)
    {
      if (ad != null)
      {
        // A change whose section has no name, or has this design's name, is ignored. Every other
        // change, including a null name, breaks into the debugger when one is attached.
        if (kesit.Name == null || kesit.Name == Name)
          return;
      }
      if (System.Diagnostics.Debugger.IsAttached)
        System.Diagnostics.Debugger.Break();
    }

    public override bool Ayni(DesignBase karsi)
    {
      return true;
    }

    /// @brief Donatı barı değiştirme
    /// @param No hangi donatının değiştirileceği, numaraların 0'dan 3'e kadar YinAbs ve Yang numaralarıyla birebir örtüşür
    public void ChangeBars(params int[] No_Cap)
    {
      // The arguments are read as pairs of bar index and diameter, so an odd count throws at the
      // last index. The area stored is π·d²/4.
      for (int j = 0; j < No_Cap.Length;)
        DonatiAlan[No_Cap[j++]] = (float)(Math.PI * 0.25 * Math.Pow(No_Cap[j++], 2));
    }
    public void ChangeBars(int No, int Cap) => DonatiAlan[No] = (float)(Math.PI * 0.25 * Cap * Cap);
    public void ChangeBars(int No, double Alan) => DonatiAlan[No] = Alan;

    public void AddBars(Vec2[] DonatiYerEkle, double[] DonatiAlanEkle)
    {
      int d = DonatiYer.Length, a = DonatiYerEkle.Length, b = d + a, c;
      bool f;
      var dy = new Vec2[b];
      var da = new double[b];
      DonatiYer.CopyTo(dy, 0); DonatiYerEkle.CopyTo(dy, d);
      DonatiAlan.CopyTo(da, 0); DonatiAlanEkle.CopyTo(da, d);
      int tasinan;
      // Repeatedly finds the first adjacent pair that is out of order by X and then Y, and moves
      // that item back to its sorted place. Areas move with their positions. Identical bar
      // positions keep their order.
      do
      {
        tasinan = -1;
        for (int i = 1; i < b; i++)
        {
          c = i - 1;
          f = dy[i].X > dy[c].X || (dy[i].X == dy[c].X && dy[i].Y > dy[c].Y);
          if ((dy[c].X > dy[i].X || (dy[c].X == dy[i].X && dy[c].Y > dy[i].Y)) && !f)
          {
            tasinan = i;
            break;
          }
        }
        if (tasinan > 0)
        {
          var seAr = dy[tasinan];
          var dbAl = da[tasinan];
          int j = tasinan;
          for (; j > 0 && (dy[j - 1].X > seAr.X || (dy[j - 1].X == seAr.X && dy[j - 1].Y > seAr.Y)); j--)
          {
            c = j - 1;
            dy[j] = dy[c];
            da[j] = da[c];
          }
          dy[j] = seAr;
          da[j] = dbAl;
        }
      } while (tasinan > 0);
      DonatiYer = new Vec2[d + a];
      DonatiAlan = new double[d + a];
      dy.CopyTo(DonatiYer, 0);
      da.CopyTo(DonatiAlan, 0);
    }

    public double FindMaxEps(double Delta, double Fi2Dir, double Fi3Dir)
    {
      int j = -1;
      Vec2f v;
      float angle;
      float RotMax = 0;
      foreach (var item in DonatiYer)
      {
        // The area index wraps, so DonatiYer may be longer than DonatiAlan. Bars with area below
        // 0.1 are skipped.
        j = (j + 1) % DonatiAlan.Length;
        if (DonatiAlan[j] < 0.1) continue;
        angle = (float)((item.Deg360(true) + 360 - Fi3Dir) % 360);
        // Only bars whose angle relative to Fi3Dir lies in (45°, 225°] contribute. RotMax starts
        // at 0, so the result is never negative.
        if (angle > (180 + 45) || angle <= 45) continue;
        v = (Vec2f)item;
        float Rot = (float)(Fi2Dir * (v.Cos(Fi3Dir) - v.Cos(Delta)) - Fi3Dir * (v.Sin(Fi3Dir) - v.Sin(Delta)));
        if (RotMax < Rot)
          RotMax = Rot;
      }
      return RotMax;
    }

    public double AkmaEgrilikHesap(double N, Vec2 BasincYon)
    {
      return N;
    }

    public void M3KapasHesap()
    {
    }

    public override void GenDrawing(nDrawing.DrawingBase dbase)
    {
      DsgnSect.TrndModel.Content.Add(dbase.NewView3D((Kap.Max[0] - Kap.Min[0])));
    }

    public override string ToString() => $"{DsgnSect.Name}--> N,M2,V3 Tasarım";

    public override void Reset(FEModel fem)
    {
      M3KapasHesap();
    }
  }
}
