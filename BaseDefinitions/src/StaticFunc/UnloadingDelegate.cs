namespace StaticFunc
{
    /// <summary>
    /// Handler of STAStrGeneric.UnloadEvent2.Unloading: the structure being unloaded.
    /// </summary>
    public delegate void UnloadingDelegate(ZENTEZO.Structures.Structure structure);
}
