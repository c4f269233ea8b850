using System;
using System.Linq;
using System.Windows.Input;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;

namespace Drawing
{
    /// <summary>
    /// Provides information on if a entity is selected.
    /// </summary>
    public class SelectedEntitiyEventArgs : EventArgs 
    {
        /// <summary>
        /// Stays null until the drawing control assigns it; the setter is internal, so only this
        /// assembly fills it.
        /// </summary>
        Entity[] selectedents;
        /// <summary>
        /// Kept index-aligned with selectedents, so tag i belongs to entity i, and both arrays must
        /// be replaced together.
        /// </summary>
        object[] selectedentstags;
        MouseEventArgs mousearg;
        SelectingType selectingType;
        bool doubleclick = false;
        /// <summary>
        /// Null unless the pick hit a surface triangle, so check it before reading the UV data.
        /// </summary>
        public TriangleIntersectUvData SurfaceTriangleIntersect;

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
        public bool DoubleClick { get {return doubleclick;} set { doubleclick = value; } }

    }

    /// <summary>
    /// Where a pick ray struck a surface triangle: the U and V coordinates are each in the range 0
    /// to 1, plus the index of the triangle that was hit.
    /// </summary>
    public class TriangleIntersectUvData
    {
        /// <summary>
        /// U location on the surface triangle from 0-1.
        /// </summary>
        public float TriangleU;
        /// <summary>
        /// V location on the surface triangle from 0-1.
        /// </summary>
        public float TriangleV;
        public int SurfaceTriangleTriangleIndex;
        /// <summary>
        /// Corners of the triangle that was hit.
        /// </summary>
        public ZENTEZO.Graphics.Vector3f p1, p2, p3;
    }
}
