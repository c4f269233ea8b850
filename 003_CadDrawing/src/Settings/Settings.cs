#region

using System.Xml.Serialization;

#endregion

namespace CadDrawing.Settings
{
    public class PartViewSetting
    {
        /// <summary>
        /// Drawing these view settings belong to; it is internal, so only this assembly can set it.
        /// </summary>
        internal DrawingBase ParentDrawing;
        /// <summary>
        /// Backing flags are internal so SettingManager can set the defaults directly.
        /// </summary>
        internal bool isshowhiddenline = false;
        internal bool isvisibleselfhiddenline = false;
        internal bool isshowcenterline = false;

        public bool IsShowHiddenLine
        {
            get { return true;}
            set
            {
                
            }
        }
        public bool IsShowSelfHiddenLine
        {
            get { return true;}
            set {


            }
        }
        public bool IsShowCenterLine
        {
            get { return true; }
            set {

            }
        }

        private void UpdateParentDrawing()
        {
        }

        private void UpdateViews()
        {
        }
    }
  
    
    /// <summary>
    /// Shared defaults, built once by the static constructor before either field is first used.
    /// </summary>
    public static class SettingManager
    {
        public static DrawingSetting GeneralDrawingSetting;
        public static PartViewSetting GeneralPartViewSetting;
        static SettingManager()
        {
            GeneralDrawingSetting = new DrawingSetting();
            GeneralPartViewSetting = new PartViewSetting();


            // Defaults: bolts added, while hidden lines, part marks and welds are off.
            GeneralDrawingSetting.boltviewoption = BoltViewOption.AddBolt;
            // Writing the internal field does not run the IsShowHiddenLine setter.
            GeneralPartViewSetting.isshowhiddenline = false;
            GeneralDrawingSetting.isshowpartmark = false;
            GeneralDrawingSetting.addweld = false;

        }
    }
}
