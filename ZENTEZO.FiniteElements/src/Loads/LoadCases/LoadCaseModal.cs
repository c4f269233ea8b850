/*
 * Holds the modes of an eigenvalue analysis and builds a summed result from them. Results can be
 * kept in a zipped JSON file named after the case under the autosave path. SaveDiskIfNotSaved
 * writes that file once and releases the array, RestoreFromDisk reads it back, and DeleteDiskData
 * removes it so that a later save writes fresh data. GetMaxMassratioResult sorts the modes by the
 * absolute total mass of one direction and sums the leading modes above the structure's
 * MinModalMassRatio into one named copy.
 */
using System;
using ZENTEZO.Numerics.LinearAlgebra;
using System.IO;
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// modal loadcase
    /// </summary>
    public partial class LoadCaseModal : LoadCaseBase
    {
        /// <summary>
        /// modal loadcase
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public LoadCaseModal()
        {
            // A modal case is the model's own: it stays in the model when the FE model is built.
            ExternalCase = false;
        }

        /// <summary>
        /// Does nothing while the results are on disk, because Results is null after
        /// SaveDiskIfNotSaved. Otherwise each mode gets the structure's EigenvalueShift.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public void ShiftMass(FeStructure yapı)
        {
            if (Results != null)
                foreach (var modalresult in Results)
                    modalresult.ShiftEigenValue(yapı.EigenvalueShift);
        }

        /// <summary>
        /// The path depends only on the autosave path and Name, so two modal cases with the same
        /// Name share one file. A null Name makes Path.Combine throw ArgumentNullException. The
        /// folder is created here so that the later write finds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
private string getdiskfilename()
        {
            var filename = System.IO.Path.Combine(AutoSaving.säkpath + ".modaldisk3", Name);
            var dini = Path.GetDirectoryName(filename);
            if(!Directory.Exists(dini))
                Directory.CreateDirectory(dini);
            return filename;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void DeleteDiskData()
        {
            var diskgecici = getdiskfilename();
            if(File.Exists(diskgecici))
            File.Delete(diskgecici);
        }

        /// <summary>
        /// Writes only when no file exists. If a file is already there, Results is neither
        /// rewritten nor released, and the old file stays until DeleteDiskData is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public void SaveDiskIfNotSaved()
        {
            var diskgecici = getdiskfilename();
            if(!File.Exists(diskgecici))
            {
                Results.SaveJsonZip(diskgecici);
                // Releases the array. Until RestoreFromDisk runs, GetMultiResults returns null and
                // the direction-only GetMaxMassratioResult throws UserException.
                Results = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void RestoreFromDisk()
        {
            var diskgecici = getdiskfilename();
            if (File.Exists(diskgecici))
            {
               Results = MiscFunctions.LoadJsonZip<ModalCaseResult[] >(diskgecici);

            }
            else throw new UserException("modaterisi yok:" + diskgecici);
        }

        /// <summary>
        /// Name of the modal case (the base case's setter refuses a name).
        /// </summary>
        public override string Name { get; set; }

        public double GerekliKütleKatılımOranı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get;
            [MethodImpl(MethodImplOptions.NoInlining)]
set;
        }
        /// <summary>
        /// modal loadcase results
        /// </summary>
        public ModalCaseResult[] Results
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get;
            [MethodImpl(MethodImplOptions.NoInlining)]
set;
        }


        /// <summary>
        /// Takım modlarını masslerine göre sıralar
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public ModalCaseResult GetMaxMassratioResult(FeStructure yapı, ModalCaseResult[] modalresults, SpectrumDirection dir)
        {

            if (modalresults == null)
                throw new UserException("GetMaxMassratioResult modal sonuçları null geldi");

            // Only a structure whose BuildingBlocks is null triggers a recomputation here, with
            // TotalTableMass as the total for every direction.
            if (yapı.BuildingBlocks == null) ModalCaseResult.CalculateMassRatio(yapı, modalresults, yapı.TotalTableMass, yapı.TotalTableMass, yapı.TotalTableMass, yapı.bilinmeyensayısı, yapı.FreedomInfo, yapı.MassMatrix, yapı.MassMatrixScaleFactor);

            double getratio(ModalCaseResult r, SpectrumDirection _dir)
            {
                if (_dir == SpectrumDirection.X) return r.MassRatioX;
                if (_dir == SpectrumDirection.Y) return r.MassRatioY;
                if (_dir == SpectrumDirection.Z) return r.MassRatioZ;
                throw new Exception("hiç denk gelmeyen yön");
            }
            double gettotal(ModalCaseResult r, SpectrumDirection _dir)
            {
                if (_dir == SpectrumDirection.X) return r.TotalxMass;
                if (_dir == SpectrumDirection.Y) return r.TotalyMass;
                if (_dir == SpectrumDirection.Z) return r.TotalzMass;
                throw new Exception("hiç denk gelmeyen yön");
            }
           
            // Selection sort in place, descending by the absolute total mass of dir. The caller's
            // array, which is Results in both overloads, ends up reordered. Example: totals 0.1,
            // 0.6, 0.3 become 0.6, 0.3, 0.1.
            for (int ijk = 0; ijk < modalresults.Length; ijk++)
            {
                var selectedanalysis = modalresults[ijk];
                var selectedratio = getratio(selectedanalysis, dir);
                selectedratio = Math.Abs(gettotal(selectedanalysis, dir));
                for (int i = ijk; i < modalresults.Length; i++)
                {
                    var a = modalresults[i];
                    var ratio = getratio(a, dir);
                    ratio = Math.Abs(gettotal(a, dir));
                    if (ratio>selectedratio)
                    {
                        CUtility.Swap(ref modalresults[ijk], ref modalresults[i]);
                        selectedratio = ratio;
                    }
                }

            }

            // Sums modes in sorted order while the absolute total exceeds MinModalMassRatio, and
            // stops at the first mode that does not. If no mode passes, or the array is empty,
            // totalmodalcase stays null and a UserException is thrown before the naming below.
            ModalCaseResult totalmodalcase=null;
            int totalmodu=0;
            for(int imod=0; imod< modalresults.Length; imod++)
            {
                var a = modalresults[imod];
                var ratio = getratio(a, dir);
                ratio = Math.Abs(gettotal(a, dir));
                if (ratio > yapı.MinModalMassRatio)
                {
                    // Each passing mode is copied and the running total is added onto the copy, so
                    // Add is called only on copies. Example: with MinModalMassRatio 0.2 and sorted
                    // totals 0.6, 0.3, 0.1, the first two modes are summed, totalmodu is 2 and the
                    // name becomes "0-2 X".
                    var newrst = (ModalCaseResult)a.CreateCopy();
                    newrst.Add(totalmodalcase, 1, false);

                    totalmodalcase = newrst;

                    totalmodu = imod+1;
                }
                else break;

            }

            if (totalmodalcase == null)
                throw new UserException("GetMaxMassratioResult eşiği aşan mod yok: " + dir);

            totalmodalcase._resultname = "0-" + totalmodu + " " + dir;
            totalmodalcase._groupname = Name;
            return totalmodalcase;
        }
        /// <summary>
        /// Recomputes the ratios over the whole mass matrix with the given totals. If
        /// yapı.BuildingBlocks is null, the called overload recomputes them again with
        /// TotalTableMass, replacing these values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public ModalCaseResult GetMaxMassratioResult(FeStructure yapı, SpectrumDirection dir, double totalx, double totaly, double totalz, int blockid)
        {
            var modaplerim = Results;
            ModalCaseResult.CalculateMassRatio(yapı, modaplerim, totalx, totaly, totalz, yapı.bilinmeyensayısı, yapı.FreedomInfo, yapı.MassMatrix, yapı.MassMatrixScaleFactor);
            return GetMaxMassratioResult(yapı, modaplerim, dir);
        }
        /// <summary>
        /// Needs no real structure. The threshold used is this placeholder FeStructure's
        /// MinModalMassRatio.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public ModalCaseResult GetMaxMassratioResult(SpectrumDirection dir)
        {
            var modaplerim = Results;
            // A block list, even an empty one, keeps the ratios the analysis left on the modes.
            return GetMaxMassratioResult(new FeStructure { BuildingBlocks = new BuildingBlockFea[0] }, modaplerim, dir);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public override bool IsMultiResultContainer()
        {
            return true;
        }

        /// <summary>
        /// Returns the live array as LoadCase[] through array covariance, so storing an element
        /// that is not a ModalCaseResult throws ArrayTypeMismatchException. The value is null while
        /// the results are on disk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public override LoadCase[] GetMultiResults()
        {
            return Results;
        }
    }
}
