/*
 * Abstract base for selection records, whose protected constructor lets only derived types such as
 * ElementSelectionInfo create instances.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Selections
{
    public abstract class SelectionInfoBase
    {
        object selectedObject;

        public object SelectedObject { get { return null; } set { } }

        protected SelectionInfoBase()
        {
        }
    }
}
