namespace Drawing.Entities
{
    /// <summary>
    /// What a drawing group can hold: a single entity or another group.
    /// </summary>
    public abstract class BaseDrawableObject
    {
    }
}
