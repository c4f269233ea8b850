/*
 * Filters arbitrary objects down to linear anchor bolts and hands the same array to three
 * children: a horizontal pattern editor, a vertical pattern editor and a delete editor. It then
 * forces the alignment value each pattern editor shows.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;


namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for LinearLocationEditor.xaml
    /// </summary>
    public partial class LinearLocationEditor : UserControl
    {
        #region Constructors
        public LinearLocationEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public void SetData(params object[] objects)
        {
            // Only linear anchor bolts are kept, so the result can be empty.
            ILinearBoltAnchor[] bolts = 
                objects.OfType<AnchorBoltLinear>().Cast<ILinearBoltAnchor>()
                .ToArray();

            // All three children receive the same array instance, so they all refer to the same
            // bolt objects.
            editor_pattern1.SetData(bolts, Direction.HORIZONTAL);
            editor_pattern2.SetData(bolts, Direction.VERTICAL);
            editor_delete.SetData(bolts);

            // This runs after the SetData calls above, so these fixed values replace whatever the
            // children showed after setup: Up for the vertical editor and Left for the horizontal
            // one.
            editor_pattern2.aling_combo.SelectedValue = LinearPatternAlingment.Up;
            editor_pattern1.aling_combo.SelectedValue = LinearPatternAlingment.Left;
        } 
        #endregion


      
    }
}
