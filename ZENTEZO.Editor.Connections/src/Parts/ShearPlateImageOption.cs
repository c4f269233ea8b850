/*
 * Defines two choices, Web and Flange, with implicit values 0 and 1.
 */
namespace ZENTEZO.Editor.Connections.Parts
{
    public enum ShearPlateImageOption
    {
        Web,
        Flange,
    }
}
