using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    [EditorType(typeof(BeamHaunch))]
    public partial class BeamBeamApexHaunchEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public BeamBeamApexHaunchEditor()
        {
            // Builds the same five sections as the bottom-plate apex editor.
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Each editor gets its parts of every selected haunch: both end plates, the gussets
            // above and below, the stiffeners and the top and bottom bolts.
            var cons = objects.OfType<BeamHaunch>().ToArray();
            if (cons.Length == 0)
                return;
            editor_endplate.SetData(cons.SelectMany(c => new[] { c.EndPlate1, c.EndPlate2 }).Where(p => p != null).ToArray());
            editor_hounchsize.SetData(cons.SelectMany(c => new[] { c.GussetTriangle1, c.GussetTriangle2 }).Where(p => p != null).ToArray(),
                cons.SelectMany(c => new[] { c.GussetTriangleBottomPlate1, c.GussetTriangleBottomPlate2 }).Where(p => p != null).ToArray());
            editor_stiffener_size.setdata(cons.SelectMany(c => c.Stiffeners).ToArray());
            var top = cons.Select(c => c.BoltTop).Where(p => p != null).ToArray();
            var bottom = cons.Select(c => c.BoltBottom).Where(p => p != null).ToArray();
            bolt_editor.SetData(top, bottom);
            bolt_property_editor.SetData(top.Concat(bottom).ToArray(), objects);
        }

        public string Header => "Apex Haunch";
        #endregion
    }
}
