/*
 * Declares an empty class, so its instances carry no data or behavior.
 */
namespace Designer.Infos;

public class AiscData
{
}
