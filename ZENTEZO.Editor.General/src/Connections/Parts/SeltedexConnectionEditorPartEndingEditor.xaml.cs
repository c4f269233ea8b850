/*
 * Edits one or more purlin angles together. SetData stores the array and, on the control's
 * dispatcher thread, gives the material, section, part-size-mode and direction sub-editors their
 * data. The properties read one field from every angle with GetElementObjects and write it back
 * with SetElementObject using the same selector, so each getter and setter pair addresses the same
 * field.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;

using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// PurlinAngleEditor.xaml için etkileşim mantığı
    /// </summary>
    public partial class PurlinAngleEditor : UserControl
    {
        #region Defination

        #region Private

        /// <summary>
        /// Shared by SetData and every property; while it is null, getters return null and setters
        /// do nothing.
        /// </summary>
        private PartAngleAsık[] angle;

        #endregion Private

        #endregion Defination

        #region Ctor

        public PurlinAngleEditor()
        {
            InitializeComponent();
        }

        #endregion Ctor


        #region Functions

        public void SetData(PartAngleAsık[] angle)
        {
            // Stored before the null check, so a null argument also clears the previous angles.
            this.angle = angle;
            if (angle == null)
                return;

            // Dispatcher.Invoke runs the block synchronously on the thread that owns this control,
            // so SetData can be called from another thread and returns only after the sub-editors
            // are filled.
            Dispatcher.Invoke(() =>
            {
                editor_material.SetData(angle.GetElementObjects(x => x.MaterialName));



                editor_section.SetData(angle.GetElementObjects(item => item.Section));
                // The part-size-mode editor takes the array itself rather than a collected
                // property.
                editor_partsizemode.SetData(angle);
                checkbox_changedirection.SetData(angle.GetElementObjects(itt => itt.ItsChanged));
            });

        }

        #endregion Functions

        #region Property

        public MultiValueProperty OfsetTop
        {
            get
            {

                if (angle == null)
                    return null;
                return angle.GetElementObjects(x => x.OfsetTop);

            }
            set
            {
                if (angle == null)
                    return;

                // Unlike the index loops in the plate editors, writing goes through
                // SetElementObject with the getter's selector.
                angle.SetElementObject(x => x.OfsetTop, value);

            }
        }

        public MultiValueProperty OfsetBottom
        {
            get
            {

                if (angle == null)
                    return null;
                return angle.GetElementObjects(x => x.OfsetBottom);

            }
            set
            {
                if (angle == null)
                    return;

                angle.SetElementObject(x => x.OfsetBottom, value);

            }
        }


        public MultiValueProperty Section
        {
            get
            {

                if (angle == null)
                    return null;
                return angle.GetElementObjects(x => x.Section);

            }
            set
            {
                if (angle == null)
                    return;

                angle.SetElementObject(x => x.Section, value);

            }
        }
        public MultiValueProperty Length
        {
            get
            {

                if (angle == null)
                    return null;
                return angle.GetElementObjects(x => x.L);

            }
            set
            {
                if (angle == null)
                    return;

                angle.SetElementObject(x => x.L, value);

            }
        }




        public MultiValueProperty Material
        {
            get
            {

                if (angle == null)
                    return null;
                return angle.GetElementObjects(x => x.MaterialName);

            }
            set
            {
                if (angle == null)
                    return;

                angle.SetElementObject(x => x.MaterialName, value);

            }
        }

        #endregion Property


    }
}
