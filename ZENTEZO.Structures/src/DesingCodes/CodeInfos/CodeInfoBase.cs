namespace ZENTEZO.Structures.DesingCodes.CodeInfos
{
/// <summary>
/// Seismic code parameters per direction; persisted through AutoSavable like the foundation
/// settings.
/// </summary>
abstract public class CodeInfoBase : CoreApi.AutoSaving.AutoSavable {

	public float Rx {get;set;}
	public float Ry {get;set;}
	public float Dx {get;set;}
	public float Dy {get;set;}

	public float SönümOranı {get;set;}

	/// <summary>
	/// The code's short name (for example "EC8") and the name it is shown under.
	/// </summary>
	public string CodeName {get;set;}
	public string Description {get;set;}

	protected CodeInfoBase() {}
	protected CodeInfoBase(string codename, string description) {
		CodeName = codename;
		Description = description;
	}
}
}
