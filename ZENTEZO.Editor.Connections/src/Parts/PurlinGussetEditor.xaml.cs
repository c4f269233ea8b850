/*
 * Edits a selection of GirtPurlinGusset objects. SetData builds one MultiValueProperty for each
 * edited property over the whole array, gives each wrapper the parent objects to refresh, and then
 * connects the size, chamfer, thickness and material editors. Two options, IsShownEnablemenu and
 * PictureVisibilty, hide the create check box and the picture; they are applied in SetData and
 * again when the control loads. The B, H, C1, C2, Material and Thickness properties read and
 * replace the DataContext of the matching child editor.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class PurlinGussetEditor : UserControl
    {
        GirtPurlinGusset[] found_gusset;


        /// <summary>
        /// Defaults to true, so the create check box stays visible and the thickness editor stays
        /// enabled unless a caller turns this off; the thickness editor follows it only when
        /// SetData runs.
        /// </summary>
        bool isshownenablemenu=true;
        public bool IsShownEnablemenu { get => isshownenablemenu; set => isshownenablemenu = value; }

        /// <summary>
        /// Wrappers built in SetData, one per property across the whole gusset array, kept so each
        /// can get its ParentObjectForRefresh before it is handed to an editor.
        /// </summary>
        MultiValueProperty property_b;
        MultiValueProperty property_h;
        MultiValueProperty property_c1;

        MultiValueProperty property_c2;
        MultiValueProperty property_thickness;
        MultiValueProperty property_material;

        public PurlinGussetEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The options may be set after SetData: on loading, the create box and the picture follow
        /// them.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!IsShownEnablemenu)
                this.checkbox_oluştur.Visibility = Visibility.Collapsed;
            if (PictureVisibilty == Visibility.Collapsed)
                this.grid_picture.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// parentobject may be left null; it is passed as it is to every wrapper's
        /// ParentObjectForRefresh.
        /// </summary>
        public void SetData(GirtPurlinGusset[] found_gusset, object[] parentobject = null)
        {
            this.found_gusset = found_gusset;
            property_b = this.GetPropertyValue<GirtPurlinGusset, float>(found_gusset, x => x.B);
            property_h = this.GetPropertyValue<GirtPurlinGusset, float>(found_gusset, x => x.H);
            property_c1 = this.GetPropertyValue<GirtPurlinGusset, ChamferBase>(found_gusset, x => x.InnerCornerChamfer);
            property_c2 = this.GetPropertyValue<GirtPurlinGusset, ChamferBase>(found_gusset, x => x.OuterCornerChamfer);

            property_thickness = this.GetPropertyValue<GirtPurlinGusset, float>(found_gusset, x => x.Thickness);
            property_material = this.GetPropertyValue<GirtPurlinGusset, FrameMaterial>(found_gusset, x => x.Material);

            // Every wrapper gets the same parent objects, including the material wrapper, which
            // the material editor takes directly instead of a binding.
            property_b.ParentObjectForRefresh = parentobject;
            property_h.ParentObjectForRefresh = parentobject;

            property_c1.ParentObjectForRefresh = parentobject;
            property_c2.ParentObjectForRefresh = parentobject;
            property_thickness.ParentObjectForRefresh = parentobject;

            property_material.ParentObjectForRefresh = parentobject;




            this.DataContext = found_gusset;



            // The material editor receives the wrapper itself rather than a Binding made from it.
            editor_material.setdata(property_material);



            this.editor_B.SetBinding(TextBox.TextProperty, property_b.ToBinding());
            this.editor_H.SetBinding(TextBox.TextProperty, property_h.ToBinding());
            // The chamfer editors take the gusset array and a property name rather than
            // property_c1 and property_c2.
            this.editor_C1.SetData(found_gusset, nameof(GirtPurlinGusset.InnerCornerChamfer));
            this.editor_C2.SetData(found_gusset, nameof(GirtPurlinGusset.OuterCornerChamfer));
            // Thickness is bound through the editor's own ThicknessProperty dependency property,
            // not through TextBox.Text.
            this.editor_thisckness.SetBinding(General.ThicknessEditor.ThicknessProperty, property_thickness.ToBinding());

            // This DataContext is what the Thickness property below returns.
            editor_thisckness.DataContext = property_thickness;
            // The editor is disabled first and enabled again only when the enable menu is shown,
            // so with IsShownEnablemenu false the thickness cannot be edited.
            editor_thisckness.IsEnabled = false;
            if (isshownenablemenu == true)
            {
                editor_thisckness.IsEnabled = true;

            }




            // Applied here for a control that has already loaded; the Loaded handler covers one
            // that has not.
            if (!IsShownEnablemenu)
            {
                this.checkbox_oluştur.Visibility = Visibility.Collapsed;

            }



            if (PictureVisibilty == Visibility.Collapsed)
            {
                this.grid_picture.Visibility = Visibility.Collapsed;
            }

        }


     

        /// <summary>
        /// B, H, C1, C2 and Material use the child editor's DataContext as their storage: the
        /// getter yields null whenever that context holds something other than a
        /// MultiValueProperty, such as an inherited value, and the setter replaces the context
        /// outright.
        /// </summary>
        public MultiValueProperty B
        {
            get
            {
                return editor_B.DataContext as MultiValueProperty;
            }
            set
            {
                editor_B.DataContext = value;
            }
        }

        public MultiValueProperty H
        {
            get
            {
                return editor_H.DataContext as MultiValueProperty;
            }
            set
            {

                editor_H.DataContext = value;

            }
        }
        public MultiValueProperty C1
        {
            get
            {
                return editor_C1.DataContext as MultiValueProperty;
            }
            set
            {

                editor_C1.DataContext = value;

            }
        }

        public MultiValueProperty C2
        {
            get
            {
                return editor_C2.DataContext as MultiValueProperty;
            }
            set
            {

                editor_C2.DataContext = value;

            }
        }

        public MultiValueProperty Material
        {
            get
            {
                return editor_material.DataContext as MultiValueProperty;
            }
            set
            {

                editor_material.DataContext = value;

            }
        }


        /// <summary>
        /// Unlike the other editors, SetData fills this one, so after SetData it returns
        /// property_thickness unless a caller replaces it.
        /// </summary>
        public MultiValueProperty Thickness
        {
            get
            {
                return this.editor_thisckness.DataContext as MultiValueProperty;
            }

            set
            {
                this.editor_thisckness.DataContext = value;
            }
        }



        /// <summary>
        /// The value lives directly on grid_picture, so a Collapsed value set before SetData
        /// survives it and is applied again when the control loads.
        /// </summary>
        public Visibility PictureVisibilty
        {
            get
            {

                return grid_picture.Visibility;
            }
            set
            {
                this.grid_picture.Visibility = value;
            }
        }



      


    }


}
