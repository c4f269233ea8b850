/*
 * Edits which positions of a linear bolt pattern are deleted, written as comma-separated text.
 * Each SetData overload only stores the bolts as ILinearBoltAnchor. DeleteIndexString reads the
 * list from the first bolt and writes the parsed list to every bolt, which keeps the bolts in
 * step.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for LinearPattenDeleteEditor.xaml
    /// </summary>
    public partial class LinearPattenDeleteEditor : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Null until SetData is called; while it is null, DeleteIndexString reads as empty and
        /// ignores writes.
        /// </summary>
        private ILinearBoltAnchor[] linearobjects;
        #endregion

        #region Constructors

        public LinearPattenDeleteEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods

        private void _OnUserEditorDataChanged(PropertyCahngedInfo obj)
        {

        }


        #endregion

        #region Public Methods

        public string DeleteIndexString
        {
            // Only the first bolt is read, e.g. DeleteBoltIndex {2, 5} gives "2,5".
            get => linearobjects == null || linearobjects.Length == 0 || linearobjects[0].DeleteBoltIndex.Length == 0
                ? ""
                : string.Join(",", linearobjects[0].DeleteBoltIndex);
            set
            {
                if (linearobjects == null)
                    return;
                // Entries are trimmed, and non-numbers and negatives become -1 and are dropped,
                // while duplicates are kept, e.g. " 3, x,-1,,3" gives {3, 3}. Null or empty text
                // clears the list.
                int[] indexes = (value ?? "")
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => int.TryParse(p.Trim(), out int index) ? index : -1)
                    .Where(p => p >= 0)
                    .ToArray();
                // Each bolt receives the same array instance.
                foreach (ILinearBoltAnchor bolt in linearobjects)
                    bolt.DeleteBoltIndex = indexes;
            }
        }

        public void SetData(BoltLinear[] bolts)
        {
            SetData(bolts.Cast<ILinearBoltAnchor>().ToArray());
        }
        public void SetData(AnchorBoltLinear[] anchors)
        {
            SetData(anchors.Cast<ILinearBoltAnchor>().ToArray());
        }
        /// <summary>
        /// Keeps the caller's array itself, not a copy.
        /// </summary>
        public void SetData(ILinearBoltAnchor[] bolts)
        {
            this.linearobjects = bolts;
        }

        #endregion

    }
}
