using System.Collections.Generic;
using System.Windows;
using ZENTEZO.Structures;
namespace Doc.Tables
{
   /// <summary>
   /// Chooses which earthquake and analysis tables are produced for a structure.
   /// </summary>
   public class TableContent
    {
        private bool _showbaseReaction;
        private bool _showmodalResult;
        private bool _showA1Düzensizlik;
        private bool _showB2Düzensizlik;
        private bool _showGöreliKatÖteleme;
        private bool _showİkinciMertebeGösterge;

        public Structure Yapı { get => default; }


        public TableContent()
        {
          



        }
        /// <summary>
        /// Each Show flag enables one table in the generated list.
        /// </summary>
        public bool ShowBaseReaction { get => true; set => _showbaseReaction = value; }
        public bool ShowModalResult { get=>true; set => _showmodalResult = value; }
        public bool ShowA1Düzensizlik { get=>true; set => _showA1Düzensizlik = value; }
        public bool ShowB2Düzensizlik { get => true; set => _showB2Düzensizlik = value; }
        public bool ShowGöreliKatÖteleme { get => true; set => _showGöreliKatÖteleme = value; }
        public bool ShowİkinciMertebeGösterge { get => true; set => _showİkinciMertebeGösterge = value; }

        public TableInfo[] CreateData()
        {
            return null;
        }
        /// <summary>
        /// Adds the earthquake tables to the list it is given, so callers own the list.
        /// </summary>
        void create_earthquaketable(List<TableInfo> infos)
        {



        }
        void createanalysisanddesigtable(List<TableInfo> infos)
        {
           


        }
    }
}
