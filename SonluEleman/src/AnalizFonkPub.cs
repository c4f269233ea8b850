/*
 * Stores a symmetric sparse matrix and solves linear systems with it. Each row is a dictionary
 * from column index to value, and only the upper triangle is kept. Reads and writes through the
 * indexer swap a lower-triangle position onto its upper mirror. A zero write deletes the entry, so
 * missing keys mean zero. The solve helpers copy the current matrix into a fresh nested solver on
 * each call. That solver expands the rows into a dense MathNet matrix, factors it once by
 * Cholesky, and solves every right-hand side against that factor. It can then drop the factor,
 * after which no further solve succeeds on that instance.
 */
using Genel;
using static Genel.MatrixOper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

using static SonluEleman.AnalizFonkPub;

namespace SonluEleman
{
    public static class AnalizFonkPub
    {
        public class BandCholeskySolver
        {
            public bool Ill;

            public int SerbSa;
            int SerbSa1;


            double[] RijMat;
            int[] Boyut;

            int[] FirstMembLoc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BandCholeskySolver(double[] RijMat, int[] Boyut)
            {



            }





            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Solve(IList<double[]> YukMat, out List<double[]> Sonuc)
            {
                Sonuc = null;

                return true;


            }
        }





        public class UpperSparseMatrix
        {

            /// <summary>
            /// One dictionary per row, keyed by column. Through SetAt and the indexer, row i only
            /// receives keys greater than or equal to i. The array length is the matrix dimension,
            /// and a key that is absent reads as zero. The field is public, so direct writes here
            /// bypass the index swap and the zero removal.
            /// </summary>
            public Dictionary<int, double>[] _rows;

            Point stopdata;

            public bool CancelException;

            public object[] ErrorData;
            public object DinamikAnaliz;

            public const double Indirsifir = +1e-8;
            public const double IndirsifirN = -Indirsifir;

            /// <summary>
            /// A shared counter read by the int constructor. Every instance, including each one
            /// made by Clone, takes the next number, so a clone never shares its source's MatrixNo.
            /// </summary>
            static ulong NextMatrixNo;

            internal ulong MatrixNo;


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double[,] VectorsToArray(List<Vector> vectors)
            {
                return null;
            }

            public int SerbAll
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The row count is the matrix dimension n. Clone, the vector product and
                    // GetDiagonal all loop to this value.
                    return _rows.Length;
                }
            }

            public int StoppedAt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {

                    return 0;
                }
            }

            /// <summary>
            /// Adding and removing only combine or split the private hataHandler delegate. The
            /// percentage event below follows the same pattern with yuzdeHandler.
            /// </summary>
            public event IndirgemeHatasi IndHata
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                add { hataHandler += value; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                remove { hataHandler -= value; }
            }
            public delegate void IndirgemeHatasi(UpperSparseMatrix Matris, object[] ErrorData);
            IndirgemeHatasi hataHandler;

            public event IndirgeYuzde IndYuzde
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                add { yuzdeHandler += value; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                remove { yuzdeHandler -= value; }
            }
            public delegate void IndirgeYuzde(UpperSparseMatrix Matris, double Yuzde);
            IndirgeYuzde yuzdeHandler;


            [MethodImpl(MethodImplOptions.NoInlining)]
            public UpperSparseMatrix(int SerbAll)
            {
                // Every row gets an empty dictionary here, so GetAt, SetAt and the loops never
                // meet a null row. A size of 0 gives a valid empty matrix.
                _rows = new Dictionary<int, double>[SerbAll];
                for (int i = 0; i < SerbAll; i++)
                    _rows[i] = new Dictionary<int, double>();
                // The post-increment gives the first matrix number 0, the next 1, and so on.
                MatrixNo = NextMatrixNo++;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public UpperSparseMatrix(double[] Diagonel) : this(Diagonel.Length)
            {
                // Zero diagonal values are skipped to keep the rule that only nonzeros are stored.
                // For example, [2, 0, 5] stores (0,0)=2 and (2,2)=5 and leaves row 1 empty.
                for (int i = 0; i < Diagonel.Length; i++)
                    if (Diagonel[i] != 0)
                        _rows[i][i] = Diagonel[i];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public UpperSparseMatrix Clone()
            {
                // A factor of 1 gives an unscaled copy with new dictionaries, so later edits to
                // either matrix do not reach the other.
                return Clone(1);
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public UpperSparseMatrix Clone(double carp)
            {
                // The copy has the same dimension, and each stored value is multiplied by carp.
                // The values are written straight into the dictionaries, not through SetAt, so a
                // factor of 0 keeps the keys with stored zero values instead of removing them.
                var c = new UpperSparseMatrix(SerbAll);
                for (int i = 0; i < SerbAll; i++)
                    foreach (var e in _rows[i])
                        c._rows[i][e.Key] = e.Value * carp;
                return c;
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public static UpperSparseMatrix operator +(UpperSparseMatrix a, UpperSparseMatrix b)
            {

                return null;

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static UpperSparseMatrix operator -(UpperSparseMatrix a, UpperSparseMatrix b)
            {

                return null;

            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static UpperSparseMatrix operator *(UpperSparseMatrix matrix, double multip)
            {

                return null;

            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static UpperSparseMatrix operator *(double multip, UpperSparseMatrix matrix)
            {

                return null;

            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static UpperSparseMatrix operator /(UpperSparseMatrix matrix, double multip)
            {

                return null;

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Vector operator *(AnalizFonkPub.UpperSparseMatrix matrix, Vector Vector)
            {

                return null;


            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double[] operator *(AnalizFonkPub.UpperSparseMatrix matrix, double[] Vector)
            {
                // This is a symmetric product computed from half the storage. A stored entry (i,
                // j) with j different from i adds to both r[i] and r[j], while a diagonal entry
                // adds once. For example, with (0,0)=2, (0,1)=3, (1,1)=4 and v=[1, 1], r[0]=2+3=5
                // and r[1]=3+4=7. The result takes its length from Vector, so Vector needs at
                // least SerbAll entries.
                var r = new double[Vector.Length];
                for (int i = 0; i < matrix.SerbAll; i++)
                    foreach (var e in matrix._rows[i])
                    {
                        r[i] += e.Value * Vector[e.Key];
                        if (e.Key != i)
                            r[e.Key] += e.Value * Vector[i];
                    }
                return r;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double[,] operator *(double[,] KareMatris, AnalizFonkPub.UpperSparseMatrix USM)
            {

                return null;

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static UpperSparseMatrix operator *(UpperSparseMatrix KareMatris, UpperSparseMatrix USM)
            {

                return null;

            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MultipMem(double carp)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddMatrix(UpperSparseMatrix add)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SubtMatrix(UpperSparseMatrix add)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Clear()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            void ResizeRows(int size)
            {



            }


            public double this[int row, int col]
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The indexer has no logic of its own. Both directions go through GetAt and
                    // SetAt, so m[2,5] and m[5,2] reach the same dictionary slot.
                    return GetAt(row, col);
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    SetAt(row, col, value);
                }
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public double GetAt(int row, int col)
            {
                // Yalnız üst üçgen tutulur: alt üçgen simetriğinden okunur.
                if (row > col)
                    (row, col) = (col, row);
                // TryGetValue leaves the dictionary unchanged, so reading an empty position never
                // adds a key. For example, m[3,1] is swapped to (1,3) and returns _rows[1][3], or
                // 0 if that key is absent.
                return _rows[row].TryGetValue(col, out double v) ? v : 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetAt(int row, int col, double value)
            {
                // This applies the same swap as GetAt, so writing (b,a) overwrites the value
                // stored for (a,b), and the last write wins.
                if (row > col)
                    (row, col) = (col, row);
                SetAtWithoutCheckUpperMatrix(row, col, value);
            }




            /// <summary>
            /// The caller must already pass row less than or equal to col. If row is greater than
            /// col, the value is put in a lower slot that GetAt never reads, because GetAt always
            /// looks up with row &lt;= col.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetAtWithoutCheckUpperMatrix(int row, int col, double value)
            {
                // Removing on zero keeps the dictionaries free of zero values, and removing a
                // missing key does nothing. As a result, setting 0 on an empty position leaves the
                // matrix unchanged.
                if (value == 0)
                    _rows[row].Remove(col);
                else
                    _rows[row][col] = value;
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RemoveAt(int row, int col)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RemoveAt(int row)
            {


            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            int CountRowEntries(int row, int limit)
            {

                return 0;
            }




            [MethodImpl(MethodImplOptions.NoInlining)]
            public double[] GetSparseRow(int row, int MinLen, int serbsparse)
            {

                return null;


            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public double[] GetRightRow(int row, int MinLen, int serbsparse)
            {

                return null;

            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public Bitmap ToGraphics(int boyut, int serbsparse, int LoadSa)
            {

                return null;

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Bitmap ToGraphics(int boyut, int serbsparse, int LoadSa, out Graphics g)
            {
                g = null;

                #region

                return null;


                #endregion

            }





            [MethodImpl(MethodImplOptions.NoInlining)]
            public double[,] ToDbArr(bool FillSymmetry)
            {



                return null;


            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ContinueIndirUpper(int StopAt, List<double[]> loads)
            {


                return true;

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Dictionary<int, double>[] Square2Dict(int serbsparse)
            {

                return null;

            }




            [MethodImpl(MethodImplOptions.NoInlining)]
            public double[,] Square2Array(int serbsparse)
            {

                return null;

            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            void FillFromArray(double[,] array)
            {



            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IndirgeUpper(int SerbSparse, int StopAt, bool DeleteRowsBeforeStop, List<double[]> loads)
            {


                return true;

            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double[] GetDiagonal()
            {
                // Each diagonal element is read through GetAt, so the array has length SerbAll and
                // holds 0 wherever no diagonal entry is stored.
                return Enumerable.Range(0, SerbAll).Select(i => GetAt(i, i)).ToArray();
            }





            [MethodImpl(MethodImplOptions.NoInlining)]
            void ReportProgress(ref int lastPercent, int row, bool force)
            {


            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<string[]> HTMLTablo()
            {



                return null;


            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ShowMatrixInBrowser()
            {

            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SolveLoadCases(List<LoadCase> loadCases, FEModel model)
            {


                return true;

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SolveVector(Vector load, out Vector result, FEModel model = null)
            {
                // Each call builds a new solver, so the matrix is copied and factored again every
                // time. A matrix that cannot be factored gives false with a null result. Passing
                // true releases the factor as soon as this one solve finishes.
                return new IntelMathLibrary(this, false, model).SolveEq(load, true, out result);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SolveArray(double[] load, out double[] result, FEModel model = null)
            {
                // The solver's integer status is turned into a bool here: 0 becomes true, and -1,
                // returned when no factor exists, becomes false.
                return new IntelMathLibrary(this, false, model).SolveEq(load, true, out result) == 0;
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntelMathLibrary PrepareIntelSolver(IntelMathLibrary solver, bool multiThread, FEModel model = null)
            {



                return null;


            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SolveVectors(List<Vector> loads, out List<Vector> results, FEModel model = null)
            {
                results = null;





                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SolveArrays(List<double[]> loads, out List<double[]> results, FEModel model = null)
            {
                // All loads are solved against a single factorization built for this call. The
                // factor is released afterwards, and results come back in the same order as the
                // loads.
                return new IntelMathLibrary(this, false, model).SolveEq(loads, true, out results) == 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool SolveArraysDirect(List<double[]> loads, out List<double[]> results, FEModel model = null)
            {
                results = null;

                return true;

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void IndirCoz(List<double[]> loads, ref List<double[]> deplas, int ContFrom)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }


            [SuppressUnmanagedCodeSecurity]
            public class IntelMathLibrary
            {


                internal static bool Loaded = false;
                internal const string INTEL_DLL_NAME = "mkl_rt.1.dll";

                [ThreadStatic] static string mklpath = "";

                int n;
                int[] ia;
                int[] ja;
                double[] a;
                int mtype;



                FEModel f;



                double[] ddum; // Double dummy 

                int[] idum; // Integer dummy

                nint[] pt; // Pointers to internal data structures

                int[] iparm;

                int maxfct; // maximum number of numerical factorization

                int mnum; // which factorization to use

                int phase;

                int error;

                int msglvl;

                int nrhs; // no of right side



                internal ulong MatrixNo;

                /// <summary>
                /// MKL PARDISO bu yapıda yoktur: denklem takımı MathNet.Numerics ile, simetrik matrisin
                /// Cholesky ayrışımıyla çözülür.
                /// </summary>
                MathNet.Numerics.LinearAlgebra.Factorization.Cholesky<double> cholesky;


                [DllImport("kernel32.dll", EntryPoint = "CopyMemory")]
                internal extern static void CopyMemory(IntPtr destination, IntPtr source, uint length);

                [DllImport(IntelMathLibrary.INTEL_DLL_NAME, CallingConvention = CallingConvention.Cdecl,
                           ExactSpelling = true, EntryPoint = "mkl_set_num_threads")]
                internal static extern int SetNumThreads(ref int count);



                [DllImport(IntelMathLibrary.INTEL_DLL_NAME, CallingConvention = CallingConvention.Cdecl,
                        ExactSpelling = true, EntryPoint = "pardiso")]
                static extern void Pardiso([In, Out] nint[] pt, ref int maxfct, ref int mnum, ref int mtype,
                   ref int phase, ref int n, [In] double[] a, [In] int[] ia, [In] int[] ja, [In] int[] perm,
                   ref int nrhs, [In, Out] int[] iparm, ref int msglvl, [In, Out] double[] b, [Out] double[] x, ref int error);

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static void CallPardiso([In, Out] nint[] pt, ref int maxfct, ref int mnum, ref int mtype,
                   ref int phase, ref int n, [In] double[] a, [In] int[] ia, [In] int[] ja, [In] int[] perm,
                   ref int nrhs, [In, Out] int[] iparm, ref int msglvl, [In, Out] double[] b, [Out] double[] x, ref int error)
                {



                }




                internal bool Valid
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public IntelMathLibrary(AnalizFonkPub.UpperSparseMatrix sprmat, bool MultiThread, FEModel f = null)
                {
                    // The constructor does all the heavy work: it copies the sparse rows into a
                    // dense n by n matrix and factors it. Memory grows with n squared, so n =
                    // 10000 needs 100 million doubles, about 800 MB.
                    this.f = f;
                    // n is taken from the row array, so it equals the source matrix's SerbAll.
                    n = sprmat._rows.Length;
                    var k = MathNet.Numerics.LinearAlgebra.Matrix<double>.Build.Dense(n, n);
                    // Only the upper triangle is stored, so each entry is mirrored.
                    for (int row = 0; row < n; row++)
                        if (sprmat._rows[row] != null)
                            foreach (var entry in sprmat._rows[row])
                            {
                                k[row, entry.Key] = entry.Value;
                                // Diagonal entries are written twice with the same value, which
                                // changes nothing. Off-diagonal entries fill both halves, which
                                // the Cholesky step needs in order to see a symmetric matrix.
                                k[entry.Key, row] = entry.Value;
                            }
                    // A matrix that is not positive definite (an unstable system) leaves no
                    // factorization, and every solve then reports an error.
                    try { cholesky = k.Cholesky(); }
                    catch (ArgumentException) { cholesky = null; }
                }



                /// <summary>
                /// When DisposeAfterAnal is true, the factorization is released after the solve.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public bool SolveEq(Vector Right, bool DisposeAfterAnal, out Vector X_solve)
                {
                    // The output starts as null so that every failure path returns false with no
                    // vector. The actual work goes to the array overload through Right.Values.
                    X_solve = null;
                    if (SolveEq(Right.Values, DisposeAfterAnal, out double[] x) != 0)
                        return false;
                    X_solve = new Vector(x);
                    return true;


                }


                [MethodImpl(MethodImplOptions.NoInlining)]
                public int SolveEq(double[] Right, bool DisposeAfterAnal, out double[] X_solve)
                {
                    X_solve = null;
                    // A null factor means either that factoring failed in the constructor or that
                    // Dispose already ran. So once a solve has run with DisposeAfterAnal set to
                    // true, any further call on the same instance returns -1.
                    if (cholesky == null)
                        return -1;
                    // Right is copied into a MathNet vector and solved against the stored factor,
                    // so its length must equal n.
                    X_solve = cholesky.Solve(MathNet.Numerics.LinearAlgebra.Vector<double>.Build.DenseOfArray(Right)).ToArray();
                    if (DisposeAfterAnal)
                        Dispose();
                    return 0;

                }


                [MethodImpl(MethodImplOptions.NoInlining)]
                public int SolveEq(List<double[]> Right, bool DisposeAfterAnal, out List<double[]> X_solve)
                {
                    X_solve = null;
                    if (cholesky == null)
                        return -1;
                    // Every right-hand side reuses the same factor, so factoring happens once per
                    // instance whatever the number of loads. An empty list gives an empty result
                    // and status 0.
                    X_solve = new List<double[]>(Right.Count);
                    foreach (var right in Right)
                        X_solve.Add(cholesky.Solve(MathNet.Numerics.LinearAlgebra.Vector<double>.Build.DenseOfArray(right)).ToArray());
                    // The factor is released only after the whole list is solved, never partway
                    // through it.
                    if (DisposeAfterAnal)
                        Dispose();
                    return 0;



                }


                /// <summary>
                /// Releases the factorization.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Dispose()
                {
                    // Only the factor reference is cleared. After this, every SolveEq overload on
                    // this instance returns -1, or false for the Vector overload.
                    cholesky = null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                static bool FindMklPath(bool load, ref string path)
                {



                    return true;
                }


            }




        }




        public class JointOptimiser
        {
            List<IOptimJoint> Joints;
            public OptimizationLevel MatrixOptimLevel;

            bool optimized;


            [MethodImpl(MethodImplOptions.NoInlining)]
            public JointOptimiser(List<IOptimJoint> Joints)
            {



            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public JointOptimiser(List<IOptimJoint> Joints, OptimizationLevel MatrixOptimLevel)
            {



            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddConnection(IOptimJoint j1, IOptimJoint j2)
            {





            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Optimise()
            {





            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int[] Sorted()
            {

                return null;
            }


            public class OptimJoint : IOptimJoint
            {
                List<IOptimJoint> joints;
                int analNo;

                public object Tag;



                public List<IOptimJoint> ConnectedJoints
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

                public int AnalNo
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {



                        return 0;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    set
                    {



                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public OptimJoint()
                {
                }



            }
            public interface IOptimJoint
            {
                List<IOptimJoint> ConnectedJoints { get; set; }
                int AnalNo { get; set; }
            }

            public enum OptimizationLevel
            {
                None,
                Weak,
                Strong
            }

        }




    }

}
