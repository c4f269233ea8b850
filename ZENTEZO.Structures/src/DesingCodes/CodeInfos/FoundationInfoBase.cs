/*
 * Abstract, auto-saved foundation settings: a SolveType defaulting to Drenajli, two YatakKatsayısı
 * values defaulting to 7500, and two stress values defaulting to 0.
 */
namespace ZENTEZO.Structures.DesingCodes.CodeInfos
{
abstract public class FoundationInfoBase : CoreApi.AutoSaving.AutoSavable {

	public SolveType SolveType {get;set;} = SolveType.Drenajli;
	
    public float YatakKatsayısıKnm {get;set;} = 7500;
	
	public float YatakKatsayısı {get;set;}=7500;
    public float ZeminEmnieyetGerilmesiKnm {get;set;} = 0;
    public float ZeminEmniyetGerilmesi {get;set;} = 0;
	public float ZeminKotu{get;set;}
 
}
}
