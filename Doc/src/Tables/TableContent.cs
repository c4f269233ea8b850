/*
 * Collects the tables of the earthquake report from the current UI structure: the storey
 * irregularity and drift tables of its earthquake data, then the modal results and base reactions
 * of its last analysed model. A table is built only when its Show flag is set and its source
 * exists. CreateData runs the earthquake builder and then the analysis builder into one list, so
 * the returned array follows that order.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Windows;
using ZENTEZO.Structures;
namespace Doc.Tables
{
   public class TableContent
    {
        private bool _showbaseReaction;
        private bool _showmodalResult;
        private bool _showA1Düzensizlik;
        private bool _showB2Düzensizlik;
        private bool _showGöreliKatÖteleme;
        private bool _showİkinciMertebeGösterge;

        /// <summary>
        /// Read again on each use, so a change of current structure between calls is picked up; it
        /// may be null, which the builders check before use.
        /// </summary>
        public Structure Yapı { get => Structure.CurrentUIStructure; }


        /// <summary>
        /// Every table is shown until a Show flag is cleared.
        /// </summary>
        public TableContent()
        {
            _showbaseReaction = _showmodalResult = _showA1Düzensizlik = _showB2Düzensizlik = _showGöreliKatÖteleme = _showİkinciMertebeGösterge = true;
        }
        public bool ShowBaseReaction { get => _showbaseReaction; set => _showbaseReaction = value; }
        public bool ShowModalResult { get=> _showmodalResult; set => _showmodalResult = value; }
        public bool ShowA1Düzensizlik { get=> _showA1Düzensizlik; set => _showA1Düzensizlik = value; }
        public bool ShowB2Düzensizlik { get => _showB2Düzensizlik; set => _showB2Düzensizlik = value; }
        public bool ShowGöreliKatÖteleme { get => _showGöreliKatÖteleme; set => _showGöreliKatÖteleme = value; }
        public bool ShowİkinciMertebeGösterge { get => _showİkinciMertebeGösterge; set => _showİkinciMertebeGösterge = value; }

        /// <summary>
        /// The tables of the structure's last analysis: the earthquake tables, then the analysis
        /// and design tables.
        /// </summary>
        public TableInfo[] CreateData()
        {
            var infos = new List<TableInfo>();
            create_earthquaketable(infos);
            createanalysisanddesigtable(infos);
            return infos.ToArray();
        }
        void create_earthquaketable(List<TableInfo> infos)
        {
            // The storey checks of the last checked earthquake cases.
            var data = Yapı?.EarthQuakeData;
            // An empty list adds no table, so these three checks never give a header without rows.
            if (data != null && ShowA1Düzensizlik && data.StoryTorsions.Count > 0)
                infos.Add(new TableInfo("A1 torsional irregularity", data.StoryTorsions.ToArray<object>()));
            if (data != null && ShowB2Düzensizlik && data.StorySoftness.Count > 0)
                infos.Add(new TableInfo("B2 soft storey", data.StorySoftness.ToArray<object>()));
            // Drifts and the second-order index share one table, which is added once if either
            // flag is set.
            if (data != null && (ShowGöreliKatÖteleme || ShowİkinciMertebeGösterge) && data.StoryDrifts.Count > 0)
                infos.Add(new TableInfo("Storey drifts and second-order index", data.StoryDrifts.ToArray<object>()));
            var fe = Yapı?.LastFEyapı;
            if (fe == null || !ShowModalResult)
                return;
            // One row per mode of each modal case, numbered from 1.
            foreach (var modal in fe.LoadCases.OfType<LoadCaseModal>().Where(m => m.Results != null))
                infos.Add(new TableInfo("Modal results: " + modal.Name, modal.Results.Select((r, i) => (object)new ModalResults(modal, r, i + 1)).ToArray()));
        }
        void createanalysisanddesigtable(List<TableInfo> infos)
        {
            var fe = Yapı?.LastFEyapı;
            if (fe == null || !ShowBaseReaction)
                return;
            // The support reactions of each load case and combination that has results (solved).
            var cases = fe.LoadCases.OfType<LoadCase>().Where(c => (c is LoadCaseStatic || c is LoadCombination) && c.GetDisplacment() != null);
            infos.Add(new TableInfo("Base reactions", cases.Select(c => (object)new LoadcaseReactions(fe, c)).ToArray()));
        }
    }
}
