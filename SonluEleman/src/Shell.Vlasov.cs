namespace SonluEleman;

public abstract partial class Shell
{
    /// <summary>
    /// Vlasov zemininde bu elemandan gelen ve γ parametresine eklenen pay; yer değiştirmelerden
    /// VlasovdanSargıKuvvetHesapHızlandırılmış ile hesaplanır.
    /// </summary>
    internal double VlasovdehesaplanacakEylSekUh;

    /// <summary>
    /// Son yer değiştirmelerden elemanın Vlasov γ payını hesaplar. Zemin analizinin çözücüsüyle
    /// birlikte yazılacak; şimdilik pay sıfırdır.
    /// </summary>
    internal void VlasovdanSargıKuvvetHesapHızlandırılmış(double[] SonYerDeg)
    {
        VlasovdehesaplanacakEylSekUh = 0;
    }
}
