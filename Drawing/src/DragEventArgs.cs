using System;
using System.Windows.Input;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;

namespace Drawing
{
    /// <summary>
    /// Carries the same selection fields as SelectedEntitiyEventArgs plus handle and ray data, but
    /// the fields are copied rather than inherited, so changes must be made in both classes.
    /// </summary>
    public class DragEventArgs : EventArgs
    {
        Entity[] selectedents;
        /// <summary>
        /// Must match selectedents in length and order.
        /// </summary>
        object[] selectedentstags;
        MouseEventArgs mousearg;
        SelectingType selectingType;
        bool doubleclick = false;
        /// <summary>
        /// Defaults to false, so a drag counts as a handle drag only when the control sets it.
        /// </summary>
        bool handle = false;
        /// <summary>
        /// The selected entities
        /// </summary>
        public Entity[] SelectedEntities
        {
            get
            {
                return selectedents;
            }
            internal set
            {
                selectedents = value;
            }
        }
        /// <summary>
        /// Tags for each entity, equal size to SelectedEntities
        /// </summary>
        public object[] SelectedEntitysTags
        {
            get
            {
                return selectedentstags;
            }
            internal set
            {
                selectedentstags = value;
            }
        }
        /// <summary>
        /// The mouse message when selected
        /// </summary>
        public MouseEventArgs MouseInfo { get { return mousearg; } internal set { mousearg = value; } }
        /// <summary>
        /// The type of selecting the was made
        /// </summary>
        public SelectingType SelectingType { get { return selectingType; } internal set { selectingType = value; } }
        /// <summary>
        /// True if its a double click selection
        /// </summary>
        public bool DoubleClick { get { return doubleclick; } set { doubleclick = value; } }

        /// <summary>
        /// True if were dragging a handle
        /// </summary>
        public bool IsHandle { get { return handle; } set { handle = value; } }

        /// <summary>
        /// The ray for the interaction
        /// </summary>
        public RayD Ray { get; set; }

    }
}
