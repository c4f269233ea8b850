/*
 * Updater choice between All frames and OnlyEndCutChangedFrames; All is 0.
 */
namespace ZENTEZO.Structures.Updaters
{
    public enum EndCuttedFrameOption
    {
        All,OnlyEndCutChangedFrames
    }
}
