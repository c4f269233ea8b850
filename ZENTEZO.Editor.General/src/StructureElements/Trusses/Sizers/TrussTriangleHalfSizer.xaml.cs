namespace ZENTEZO.Editor.StructureElements.Trusses.Sizers
{
    using ZENTEZO.Editor.General;
    using ZENTEZO.Structures.StructureGroups.Truses;
    using ZENTEZO.Structures.Usermakros;
    using System.Linq.Expressions;

    using System.Windows;
    using System.Windows.Controls;
    using System.Xaml;
    using DevExpress;
    using ZENTEZO.Structures.Sections;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using CoreApi;
    using DevExpress.Xpf.Bars;
    using System.Windows.Media.Media3D;

    /// <summary>
    /// Interaction logic for TrussTriangleHalfSizer.xaml
    /// </summary>
    public partial class TrussTriangleHalfSizer : UserControl
    {
        /// <summary>
        /// Constructor of the class,
        /// </summary>
        public TrussTriangleHalfSizer()
        {

            // InitializeComponent builds the elements declared in the XAML, so it has to run
            // before anything else in the constructor touches them.
            this.InitializeComponent();
        }
        /// <summary>
        /// Stays null until SetSource is called; nothing in the constructor sets it.
        /// </summary>
        Truss[] makaslar;
        /// <summary>
        /// Sets the sourceo objects to be edited.
        /// </summary>
        public void SetSource(Truss[] Truss)
        {
            // Stores the caller's array reference itself, so later changes the caller makes to its
            // elements are seen through this field.
            this.makaslar = Truss;
        }
    }
}
