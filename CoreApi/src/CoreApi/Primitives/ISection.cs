namespace CoreApi.Primitives
{
    /// <summary>
    /// A section material part of a section geometry.
    /// </summary>
    public interface ISection
    {
    }
}
