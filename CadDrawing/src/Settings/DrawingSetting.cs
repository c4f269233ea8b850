/*
 * Per-drawing display options whose setters push changes to the owning drawing through
 * ParentDrawing. AddWeld acts only when its value changes, and then calls AddWelds or RemoveWelds.
 * IsShowWeld and each IsShow…Mark setter call UpdateDrawingEntityies on every set, even with an
 * unchanged value. BoltViewOpt and IsShow3dRebar only store. With no ParentDrawing, values are
 * stored and nothing is updated.
 */
using System.ComponentModel;

namespace CadDrawing.Settings
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object's properties as an
    /// expandable node.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]

    public class DrawingSetting
    {

        internal DrawingBase ParentDrawing;

        internal bool addweld;


        internal BoltViewOption boltviewoption;
        internal bool isshow3drebar;
        internal bool isshowweld;
        internal bool isshowframemark;
        internal bool isshowboltmark;
        internal bool isshowpartmark;
        internal bool isshowweldmark;
        internal bool isshowfoundationmark;
        public DrawingSetting CreateCopy()
        {
            
            // MemberwiseClone makes a shallow copy, so the copy keeps the same ParentDrawing and
            // its setters update that same drawing.
            return (DrawingSetting)this.MemberwiseClone();
            
        }
        public bool AddWeld { get => addweld;
            set
            {
                // Without this check, setting the same value again would call AddWelds or
                // RemoveWelds again.
                if (addweld != value)
                {
                    addweld = value;
                    UpdateParentWelds();
                }
            }
        }
        public BoltViewOption BoltViewOpt { get => boltviewoption; set => boltviewoption = value; }
        public bool IsShow3dRebar { get => isshow3drebar; set => isshow3drebar = value; }
        public bool IsShowWeld { get => isshowweld;
            set {
                isshowweld = value;
                UpdateParentDrawing();
            }
        }
        public bool IsShowFrameMark { get => isshowframemark;
            set
            {
                isshowframemark = value;
                UpdateParentDrawing();
            }
        }
        public bool IsShowBoltmark { get => isshowboltmark;
            set
            {
                isshowboltmark = value;
                UpdateParentDrawing();
            }
        }
        public bool IsShowPartMark { get => isshowpartmark;
            set
            {
                isshowpartmark = value;
                UpdateParentDrawing();
            }
        }
        public bool IsShowWeldMark { get => isshowweldmark;
            set
            {
                isshowweldmark = value;
                UpdateParentDrawing();
            }
        }
        public bool IsShowFoundationMark { get => isshowfoundationmark;
            set
            {
                isshowfoundationmark = value;
                UpdateParentDrawing();
            }
        }
        private void UpdateParentDrawing()
        {
            if (ParentDrawing != null)
                ParentDrawing.UpdateDrawingEntityies();
        }
        private void UpdateParentWelds()
        {
            // The new addweld value picks the call: true adds welds, false removes them.
            if (ParentDrawing != null)
                if (addweld)
                    ParentDrawing.AddWelds();
                else
                    ParentDrawing.RemoveWelds();
        }
    }
}
