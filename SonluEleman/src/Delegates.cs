namespace SonluEleman;

/// <summary>
/// Alt yapı (süper eleman) çözümü bittiğinde, çözülen alt modelle çağrılır.
/// </summary>
internal delegate void SubSolve(FEModel SubModel);

/// <summary>
/// Hesap sırasında kullanıcıya iletilecek uyarı.
/// </summary>
public delegate void UyarDeleg(string Uyari);

/// <summary>
/// Kesit ve değerleriyle bildirilen donatı değişikliği.
/// </summary>
public delegate void ScndFunc<T1, T2, T3, T4, T5, T6, T7>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7);

/// <summary>
/// Betonarme kesit: donatı alanları ve etriyesi olan tasarım kesiti.
/// </summary>
public interface IBetonarmeKesit : IDonatili, IEtriyeli, ISectioned
{
}
