/*
 * Door settings for a wind wall: an enable flag held in a private field and a DoorHeight float
 * read through GetAsFloat.
 */
using CoreApi.Attributes;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.StructureGroups.WindWall
{
    public class WindWallDoorInfo: AutoSavable
    {
       
        private bool enable;

        [ManipulatableProperty]
        public bool IsEnable { get => enable; set { enable = value; } }
        [ManipulatableProperty]
        public float DoorHeight { get => GetAsFloat(); set => SetValueFloat(value); }


    }
}
