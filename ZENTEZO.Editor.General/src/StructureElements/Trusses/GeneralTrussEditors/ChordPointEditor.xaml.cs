namespace ZENTEZO.Editor.StructureElements.Trusses.GeneralTrussEditors
{
    using DevExpress.Xpf.Grid;
    using ZENTEZO.Editor.General;
    using ZENTEZO.Structures.Sections;
    using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
    using ZENTEZO.Structures.Usermakros;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ChordPointEditor.xaml
    /// </summary>
    public partial class ChordPointEditor : UserControl
    {
        /// <summary>
        /// Constructor of the class,
        /// </summary>
        public ChordPointEditor()
        {

            this.InitializeComponent();
        }
        TrussChord[] Chords;

        /// <summary>
        /// Edits several chords as one. The chords array must hold at least one element: an empty
        /// array throws IndexOutOfRangeException.
        /// </summary>
        public void SetData(TrussChord[] chords,GeneralTruss[] truss)
        {
            // Chords has to be set before ChordPoints, because setting ChordPoints can run the
            // property callback.
            this.Chords = chords;
            // Only the first chord's points are shown. Assigning a different array fires the
            // ChordPoints callback.
            this.ChordPoints = chords[0].ChordPoints;

        }

        private void OnPropertyChanged(PropertyCahngedInfo o)
        {
            // Only a change to a point's place is pushed back to the chords. Other parameter changes are
            // ignored here.
            if (o.PropertyName == nameof(TrusChordPoint.LengthRatio) || o.PropertyName == nameof(TrusChordPoint.Height))
            {
                // Chords is null until SetData runs, so changes made before that go nowhere.
                if (this.Chords != null)
                {
                    foreach (var item in Chords)
                    {
                        // Every selected chord gets its value from the same edited points, so all
                        // of them end up with matching positions.
                        item.ChordPoints = this.ChordPoints.Select(p => p.CreateCopy()).ToArray(); 
                    }
                }
            }
        }
        /// <summary>
        /// The chord points to be edited. This is  dependency property.
        /// </summary>
        public TrusChordPoint[] ChordPoints
        {
            get { return (TrusChordPoint[])GetValue(ChordPointsProperty); }
            set { SetValue(ChordPointsProperty, value); }
        }
        /// <summary>
        /// Chord points dependency property.
        /// </summary>
        public static readonly DependencyProperty ChordPointsProperty =
            DependencyProperty.Register(nameof(ChordPoints),
                typeof(TrusChordPoint[]), typeof(ChordPointEditor), new PropertyMetadata(
                    null, (o, s) => ((ChordPointEditor)o).UpdateChordPoints()));
      
        /// <summary>
        /// Called from the ChordPoints property callback. That callback discards the return value.
        /// </summary>
        private TrusChordPoint[] UpdateChordPoints()
        {
          
            return null;
        }
    }
}
