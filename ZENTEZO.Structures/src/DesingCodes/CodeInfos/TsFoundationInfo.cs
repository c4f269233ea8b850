/*
 * Instantiable foundation settings that add nothing; every value and default comes from
 * FoundationInfoBase.
 */
namespace ZENTEZO.Structures.DesingCodes.CodeInfos
{
public class TsFoundationInfo:FoundationInfoBase {
	public TsFoundationInfo() {
 
	}
	
}
}
