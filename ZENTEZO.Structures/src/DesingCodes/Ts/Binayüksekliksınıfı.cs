namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Building height class of the 2018 Turkish earthquake code (BYS-1, the tallest, to BYS-8).
    /// </summary>
    public enum Binayüksekliksınıfı
    {
        BYS1,
        BYS2,
        BYS3,
        BYS4,
        BYS5,
        BYS6,
        BYS7,
        BYS8,
    }
}
