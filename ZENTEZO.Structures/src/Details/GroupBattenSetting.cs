/*
 * Holds a group's batten settings as float values and one flag, set either by default or from
 * saved group info.
 */
namespace ZENTEZO.Structures.Details
{
    public partial class GroupBattenSetting : CoreApi.Settings.Setting
    {
        public GroupBattenSetting()
        {
        }

        /// <summary>
        /// The setting as SettingsSaver saved it.
        /// </summary>
        public GroupBattenSetting(Saving.SaveGroupInfos info)
        {
            // A null info leaves these properties at their defaults, so the floats stay zero and
            // IsMaxWeld stays true.
            info?.SetTo(this);
        }

        public float Distance { get; set; } 

        public float WeldThicknes { get; set; }

        public float PlateB { get; set; }

        public float HOfset { get; set; }

        public float PlateThickness { get; set; }

        public float BaslangıçOfset { get; set; }

        public bool IsMaxWeld { get; set; } = true;
    }
}
