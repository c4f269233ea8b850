/*
 * Declares a ConnectionGeneral subclass that also implements OrtakSistem.IOrtakSistem, together
 * with a nested OrtakSistemCF base class and its two subclasses, OrtakSistemHacCol and
 * OrtakSistemCircCol. The two subclasses differ in the connection type their constructors take and
 * in the column dimensions they store. OrtakSistemCF holds the state they share: numeric inputs, a
 * Sonuclar record of float results, a list of GuseKol records and KaynakSistem records, plus
 * helper objects marked NonSerialized so they stay out of saved data. The queries return fixed
 * values (null, false, zero or true), so no call order between them affects results.
 */
namespace KesitHesap.Conn
{
    /// <summary>
    /// Hooks into ConnectionGeneral through the RunChecks and TabloCikti overrides, and exposes its
    /// OrtakSistem through the public SharedSystem property, which has both a getter and a setter.
    /// </summary>
    internal class ConnectionCFCircleGusset :
        ConnectionGeneral,
        OrtakSistem.IOrtakSistem
    {
        /// <summary>
        /// Typed to the base class OrtakSistem, so it can refer to an OrtakSistemHacCol or an
        /// OrtakSistemCircCol, since both inherit from it through OrtakSistemCF.
        /// </summary>
        private OrtakSistem sharedSystem;

        /// <summary>
        /// The getter returns default(Frame), which is null if Frame is a reference type, so
        /// callers must check the result before using it.
        /// </summary>
        internal ZENTEZO.Structures.StructureElements.Frames.Frame Column
        {
            // NoInlining appears on every member in this file. It stops the JIT from inlining the
            // accessor, so each call keeps its own frame in stack traces and profiles.
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(ZENTEZO.Structures.StructureElements.Frames.Frame);
            }
        }

        /// <summary>
        /// The getter yields default(OrtakSistem). That is null, because OrtakSistem is a class:
        /// OrtakSistemCF derives from it and overrides its members.
        /// </summary>
        public OrtakSistem SharedSystem
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(OrtakSistem);
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Receives the precomputed PreCalc data and the output document dbase. Its body is empty,
        /// so neither argument is changed by this override.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void RunChecks(ConnectionGeneral.PreCalcData PreCalc,
            nDocument.DocBase dbase)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private OrtakSistem newOS()
        {
            return default(OrtakSistem);
        }

        /// <summary>
        /// Public, parameterless and void, with an empty body, so calling it leaves this object's
        /// fields unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SonucAl()
        {
        }

        /// <summary>
        /// SatKul is passed by ref, so the callee could update the caller's counter in place. Here
        /// it is left as passed, and the method returns null, the default for List&lt;string&gt;.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Collections.Generic.List<string>
            TabloCikti(
            ConnectionGeneral.CiktiTip Flag,
            nDocument.DocObject.Table tab,
            ref int SatKul)
        {
            return default(System.Collections.Generic.List<string>);
        }

        /// <summary>
        /// Base for the two column variants below. Each subclass adds only its column dimension
        /// fields, a constructor and overrides of Ayni and Tahkik.
        /// </summary>
        internal class OrtakSistemCF :
            OrtakSistem
        {
            /// <summary>
            /// Unlike the FE list inside it, this KaynakSistem reference is not marked
            /// NonSerialized. It is therefore saved along with the rest of the object.
            /// </summary>
            protected KaynakSistem KolonTabanKay;

            /// <summary>
            /// Each GuseKol entry pairs an angle value (AngInRad) with two KaynakSistem records,
            /// TabanKay and KolonKay.
            /// </summary>
            protected System.Collections.Generic.List<GuseKol> Guseler;

            /// <summary>
            /// Declared internal rather than protected, so code elsewhere in the assembly, such as
            /// the outer class, can read the Sonuclar values directly.
            /// </summary>
            internal Sonuclar Results;

            protected System.Collections.Generic.List<double> AnkAci;

            protected double RBulonUzk;

            protected double RTaban;

            protected double tTaban;

            protected double GusUzn;

            protected double GuseYuk;

            protected double tGus;

            protected double ECelik;

            /// <summary>
            /// This and the four fields after it are marked System.NonSerialized. Serializers that
            /// honor the attribute skip them, so after loading they hold null until code assigns
            /// them again.
            /// </summary>
            [System.NonSerialized]
            protected KesitHesap.Conn.Temp.LevhaDayanim LevhDay;

            [System.NonSerialized]
            protected KesitHesap.Conn.Temp.LevhaDayanim KolDay;

            [System.NonSerialized]
            protected KesitHesap.Conn.Temp.BulonDayanim AnkDay;

            [System.NonSerialized]
            protected KesitHesap.Conn.Temp.KaynakGerilmeDayanim KayDay;

            [System.NonSerialized]
            protected KesitHesap.Conn.Temp.AnkKesme AnkKes;

            protected double AnkrajCap;

            protected double AnkMerkUzk;

            protected double TemYuk;

            protected double EBeton;

            protected double FcdBeton;

            /// <summary>
            /// Because AciTol is a const, the compiler copies its value into each place that reads
            /// it. Changing it means rebuilding every piece of code that uses it.
            /// </summary>
            protected const double AciTol = 0.006283185307179587;

            /// <summary>
            /// Also a const, with a fixed value of 0.001.
            /// </summary>
            protected const double RTol = 0.001d;

            /// <summary>
            /// The getter returns true for every instance, whatever the stored field values are.
            /// </summary>
            protected bool SistemCozulemez
            {
                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Private property that returns default(Vector3d). ColumnAxis3OnModel below works the
            /// same way.
            /// </summary>
            private ZENTEZO.Graphics.Vector3d ColumnAxis2OnModel
            {
                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                get
                {
                    return default(ZENTEZO.Graphics.Vector3d);
                }
            }

            private ZENTEZO.Graphics.Vector3d ColumnAxis3OnModel
            {
                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                get
                {
                    return default(ZENTEZO.Graphics.Vector3d);
                }
            }

            /// <summary>
            /// C# requires every out parameter to be assigned before the method returns, hence
            /// BasePlate = null first. The method then returns false, so callers always get false
            /// together with a null BasePlate.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected bool
                Ortak(
                ZENTEZO.Structures.Connections.Foundations.ConnectionCFCircleBase
                    cnn,
                out
                ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.
                    PartPlateColumnBaseRadial BasePlate)
            {
                BasePlate = null;
                return default(bool);
            }

            /// <summary>
            /// Takes the same ConnectionCFCircleBase type as Ortak and the OrtakSistemCircCol
            /// constructor, and returns default(Frame).
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected ZENTEZO.Structures.StructureElements.Frames.Frame ColumnUse(
                ZENTEZO.Structures.Connections.Foundations.ConnectionCFCircleBase
                    cnn)
            {
                return default(ZENTEZO.Structures.StructureElements.Frames.Frame);
            }

            /// <summary>
            /// Returns true for any argument, including null, because d is never dereferenced.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected bool AyniOrtCf(OrtakSistemCF d)
            {
                return true;
            }

            /// <summary>
            /// Override with an empty body, so the NonSerialized fields keep whatever values they
            /// held before the call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal override void ReasignNonSerialized(
                ZENTEZO.Structures.Connections.DetailBase conn)
            {
            }

            /// <summary>
            /// Receives a list of OrtakSistem.IOrtakSistem. The outer ConnectionCFCircleGusset
            /// implements that interface, so its instances can be elements of this list.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal override void YuklemeVeAtamaYap(
                System.Collections.Generic.List<OrtakSistem.IOrtakSistem> qwe)
            {
            }

            /// <summary>
            /// Farklı sayıda bulon gerektiren birleşimlerden aynı çapta bulonlar kullanılır ve yüklemeler ona göre yapılır.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected bool TahkikCD(nDocument.DocBase dbase,
                out System.Collections.Generic.List<double> AciMesh)
            {
                // The out rule again forces AciMesh to be assigned first. Callers then receive
                // false with a null AciMesh list.
                AciMesh = null;
                return default(bool);
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public OrtakSistemCF()
            {
            }

            /// <summary>
            /// Takes an object array and has an empty body, so none of the fields are changed by
            /// it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ApplyValues(object[] o)
            {
            }

            /// <summary>
            /// Each result is a float, so it keeps about 7 significant digits. For example,
            /// 1.23456789 is stored as roughly 1.234568.
            /// </summary>
            internal class Sonuclar :
                ZENTEZO.Serialization.Savable
            {
                internal float GKKaynak;

                internal float GKAnkraj;

                internal float GKLevha;

                internal float GKProfil;

                internal float GKBeton;

                internal float AnkKesme;

                internal float LevhGer;

                internal float KolGer;

                internal float BetonEzilmeGer;

                /// <summary>
                /// The only integer field in Sonuclar; all the others are floats.
                /// </summary>
                internal int KritYukl;

                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                public Sonuclar()
                {
                }
            }

            /// <summary>
            /// Derives from Savable, like Sonuclar and KaynakSistem, so its serialized fields are
            /// saved along with the owning OrtakSistemCF.
            /// </summary>
            protected class GuseKol :
                ZENTEZO.Serialization.Savable
            {
                internal double AngInRad;

                /// <summary>
                /// Part is NonSerialized, so a loaded GuseKol keeps AngInRad and both KaynakSistem
                /// records but has a null Part until it is assigned again.
                /// </summary>
                [System.NonSerialized]
                internal
                ZENTEZO.Structures.Connections.ConnectionParts.Gussets.
                    PartGussetRectangleForPipe Part;

                internal KaynakSistem TabanKay;

                internal KaynakSistem KolonKay;

                /// <summary>
                /// Accepts an angle and a gusset part. The body is empty, so AngInRad and Part keep
                /// their default values of 0 and null.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                internal
                    GuseKol(
                    double Aci,
                    ZENTEZO.Structures.Connections.ConnectionParts.Gussets.
                        PartGussetRectangleForPipe Part)
                {
                }

                /// <summary>
                /// The getter returns 0.0, the default for double.
                /// </summary>
                public double Kars
                {
                    [System.Runtime.CompilerServices.MethodImpl(
                        System.Runtime.CompilerServices.MethodImplOptions.
                            NoInlining)]
                    get
                    {
                        return default(double);
                    }
                }
            }

            protected class KaynakSistem :
                ZENTEZO.Serialization.Savable
            {
                /// <summary>
                /// FE is skipped during serialization, while Thicknesses below is saved. After
                /// loading, only the thickness values remain and FE is null until rebuilt.
                /// </summary>
                [System.NonSerialized]
                internal System.Collections.Generic.List<KaynakFE> FE;

                internal System.Collections.Generic.List<float> Thicknesses;

                /// <summary>
                /// OnSaving and the two hooks after it, ObjectCreated and ObjectSaved, override
                /// Savable callbacks with empty bodies, so they do nothing extra during saving or
                /// loading.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                protected override void OnSaving()
                {
                }

                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                protected override void ObjectCreated()
                {
                }

                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                protected override void ObjectSaved()
                {
                }

                [System.Runtime.CompilerServices.MethodImpl(
                    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
                    )]
                public KaynakSistem()
                {
                }

                /// <summary>
                /// Not a Savable type. It is reached only through the NonSerialized FE list, so
                /// KaynakFE objects are never saved.
                /// </summary>
                internal class KaynakFE
                {
                    internal double Length;

                    internal double Alan;

                    /// <summary>
                    /// The constructor receives a spring element, a length, an area and two
                    /// vectors, but its body is empty, so Length and Alan stay 0.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(
                        System.Runtime.CompilerServices.MethodImplOptions.
                            NoInlining)]
                    internal
                        KaynakFE(
                        SonluEleman.Spring2Jnt sp,
                        double L,
                        double Alan,
                        Genel.Vec3 ThoParVec,
                        Genel.Vec3 SigmaNorm)
                    {
                    }

                    /// <summary>
                    /// Takes a load case and returns default(Vec3). Glob2ThoParDikSigm below does
                    /// the same for its vector input.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(
                        System.Runtime.CompilerServices.MethodImplOptions.
                            NoInlining)]
                    internal Genel.Vec3 GlobGerABS(SonluEleman.LoadCase lcase)
                    {
                        return default(Genel.Vec3);
                    }

                    [System.Runtime.CompilerServices.MethodImpl(
                        System.Runtime.CompilerServices.MethodImplOptions.
                            NoInlining)]
                    internal Genel.Vec3 Glob2ThoParDikSigm(Genel.Vec3 GerFE)
                    {
                        return default(Genel.Vec3);
                    }
                }
            }
        }

        /// <summary>
        /// The constructor takes a ConnectionCFHac instead of the ConnectionCFCircleBase used by
        /// its sibling OrtakSistemCircCol.
        /// </summary>
        internal class OrtakSistemHacCol :
            OrtakSistemCF
        {
            private double RAnaKol;

            private double RYanKol;

            private double BAnaKol05;

            private double BYanKol05;

            private double TwAnaKol;

            private double TfAnaKol;

            private double TwYanKol;

            private double TfYanKol;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
                OrtakSistemHacCol(
                ZENTEZO.Structures.Connections.Foundations.ConnectionCFHac cnn)
            {
            }

            /// <summary>
            /// Returns true for any diger, including null or an OrtakSistemCircCol, because the
            /// argument is never inspected.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal override bool Ayni(OrtakSistem diger)
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal override void Tahkik(nDocument.DocBase dbase)
            {
            }
        }

        /// <summary>
        /// Adds only two column fields, RKolDis and tKol, to the shared OrtakSistemCF state.
        /// </summary>
        internal class OrtakSistemCircCol :
            OrtakSistemCF
        {
            private double RKolDis;

            private double tKol;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
                OrtakSistemCircCol(
                ZENTEZO.Structures.Connections.Foundations.ConnectionCFCircleBase
                    cnn)
            {
            }

            /// <summary>
            /// Like the OrtakSistemHacCol version, it returns true for any argument.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal override bool Ayni(OrtakSistem diger)
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal override void Tahkik(nDocument.DocBase dbase)
            {
            }
        }
    }
}
