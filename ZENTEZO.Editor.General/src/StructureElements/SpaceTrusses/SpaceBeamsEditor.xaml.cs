/*
 * Registered through EditorType as the IEditorControl for SpaceBeamer. SetSource accepts the
 * selected objects but binds nothing to them, and Header returns null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.SpaceTrusses
{
    /// <summary>
    /// SpaceBeamsEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(SpaceBeamer))]
    public partial class SpaceBeamsEditor : UserControl, IEditorControl
    {
        public SpaceBeamsEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params Object[] objects)
        {

        }

        public string Header
        {
            get
            {
                // A null header, like the stair and handrail editors, unlike SpaceTrussEditor's
                // fixed "Space Truss" title.
                return null;
            }
        }
    }
}
