namespace CoreApi.Settings
{
    /// <summary>
    /// Base of the setting classes.
    /// </summary>
    public abstract class Setting
    {
    }
}
