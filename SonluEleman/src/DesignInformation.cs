/*
 * Groups a structural model's members by story for design work. Each nested KatBilgisi collects
 * the joints, frames and shells of one story together with its elevation. The outer
 * DesignInformation holds those stories in the KatBil array. The list-taking constructor copies
 * the given stories into a fresh array in the list's order. Later Add or Remove calls on the
 * caller's list therefore do not change KatBil, while the KatBilgisi objects themselves stay
 * shared by reference.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SonluEleman
{
    public partial class FEModel
    {
        public class DesignInformation
        {
            /// <summary>
            /// One story's record. Its member lists start empty instead of null, so callers can add
            /// to them right after construction.
            /// </summary>
            public class KatBilgisi : Genel.MyM.IKarsilastir, INamed
            {
                private string name;

                /// <summary>
                /// Kata ait <see cref="T:SonluEleman.Joint"/> 'leri tutar
                /// </summary>
                public List<Joint> Joints = new();

                public List<IFrame> KesmeCub = new();

                /// <summary>
                /// Katta bulunan <see cref="T:SonluEleman.Shell"/> elemanları tutar
                /// </summary>
                public List<Shell> Panel = new();

                /// <summary>
                /// Kolon <see cref="IFrame"/>'i tutar
                /// </summary>
                public List<IFrame> Kolon = new();

                /// <summary>
                /// Kiriş <see cref="IFrame"/> tutar
                /// </summary>
                public List<IFrame> Kiris = new();

                /// <summary>
                /// Story elevation as passed to the constructor, stored without any conversion.
                /// </summary>
                public double KatKotu;
                internal int ozellik;

                public string Name
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return null;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public bool RealStory
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {
                    }
                }

                public double Kars
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return 0.0;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public KatBilgisi(string Name, double KatKotu)
                {
                    this.Name = Name;
                    this.KatKotu = KatKotu;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void KolonEkle(IFrame kol)
                {
                }
            }

            /// <summary>
            /// A compile-time constant with the value 1, so assemblies that use it copy the value
            /// into their own build.
            /// </summary>
            public const int IlkKat = 1;

            /// <summary>
            /// The parameterless constructor leaves this null, so code that uses that constructor
            /// must assign it before indexing.
            /// </summary>
            public KatBilgisi[] KatBil;


            [MethodImpl(MethodImplOptions.NoInlining)]
            public DesignInformation()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DesignInformation(IList<KatBilgisi> Katlar)
            {
                // Count - 1 + 1 equals Count, so three stories give a length-3 array and an empty
                // list gives an empty array. A null list throws NullReferenceException here,
                // before anything is copied.
                KatBil = new KatBilgisi[Katlar.Count - 1 + 1];
                // Copies from index 0 and fills the array exactly, since its length matches Count.
                Katlar.CopyTo(KatBil, 0);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DesignInformation(IList<double> KatKotlari)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public KatBilgisi Kat(string KatIsim)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int KatNo(KatBilgisi Kat)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int UstKatNo()
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DeleteMem(INamed obj)
            {
            }
        }
    }
}
