/*
 * Picks web or flange for a shear plate image; Web is 0, Flange is 1.
 */
namespace ZENTEZO.Editor.Connections.Parts
{
    public enum ShearPlateImageOption
    {
        Web,                 
        Flange                                      
    }
}
