/*
 * Splits the bolt rows of an extended end plate among five nested pattern editors. The top,
 * top-center, bottom and bottom-center arrays are first cleaned of null rows. They are then passed
 * either as paired top and bottom groups, so one editor changes matching rows on both sides
 * together, or as single sequences for the one-sided editors.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for EndplateExtendedBoltEditor.xaml
    /// </summary>
    public partial class EndplateExtendedBoltEditor : UserControl
    {
        public EndplateExtendedBoltEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// All four arrays must be non-null, because the queries and Concat throw on a null source.
        /// Null rows inside the arrays are dropped.
        /// </summary>
        public void SetData(BoltLinear[] bolttop, BoltLinear[] bolttopcenter, BoltLinear[] boltbottom, BoltLinear[] boltbottomcenter)
        {
            editor_patterVa.SetData(new BoltLinear[][] { 
                 (from x in bolttop  where x!=null  select x).ToArray(),
                 (from x in boltbottom where x != null select x).ToArray(),
            }, new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));

            editor_patterVb.SetData(new BoltLinear[][] {
                 (from x in bolttopcenter  where x!=null  select x).ToArray(),
                 (from x in boltbottomcenter where x != null select x).ToArray(),
            }, new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));

            editor_patterVc.SetData(from x in boltbottom where x != null select x, new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));
            editor_patterVd.SetData(from x in bolttop where x != null select x, new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));
            // Picks the single row with the lowest index_H among rows whose NumberV exceeds 1; the
            // descending order followed by Reverse gives ascending order. Example: rows with
            // index_H 2, 0, 1 and NumberV 3, 1, 2 keep index 2 and index 1, so the row with
            // index_H 1 is passed. If no row qualifies, the editor gets an empty sequence.
            editor_patterH.SetData(from x in (from x in bolttop.Concat(bolttopcenter).Concat(boltbottom).Concat(boltbottomcenter) orderby x?.index_H descending select x).Where(x => x != null && x.NumberV > 1).Reverse().Take(1) select x,  new MultiValueProperty("بین فاصله محورهای قائم در صفحه متصل به بال تیر", ValueChangeAction.MultiPropertyEdit, "fVdistance", "mm"));

        }
    }
}
