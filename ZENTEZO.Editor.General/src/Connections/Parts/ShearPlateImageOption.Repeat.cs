/*
 * Lists the two shear plate image options: web or flange.
 */
namespace ZENTEZO.Editor.Connections.Parts
{
    public enum ShearPlateImageOption
    {
        Web,
        Flange
    }
}
