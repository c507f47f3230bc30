/// <summary>
/// The VIP information modal: either the gate before a VIP-exclusive offer, naming what it
/// guards, or the notice that VIP has just become active.
/// </summary>
public class VipInfoModalModel : SceneModel
{
	public enum Kind
	{
		Exclusive,
		Activated,
	}

	private VipInfoModalModel(Kind kind, string exclusiveDetails)
	{
		this.kind = kind;
		this.exclusiveDetails = exclusiveDetails;
	}

	public Kind kind { get; private set; }

	/// <summary>
	/// What the VIP gate guards ("Arena Energy VIP" or "this"); empty for the activated notice.
	/// </summary>
	public string exclusiveDetails { get; private set; }

	public static VipInfoModalModel CreateExclusiveModel(string exclusiveDetails)
	{
		return new VipInfoModalModel(Kind.Exclusive, exclusiveDetails);
	}

	public static VipInfoModalModel CreateActivatedModel()
	{
		return new VipInfoModalModel(Kind.Activated, string.Empty);
	}

	public override Scene scene
	{
		get { return Scene.VipInfoModal; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return default(BackgroundLayout); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return global::NavigationBarLayout.None; }
	}

	public override string analyticsDetails
	{
		get { return kind.ToString(); }
	}
}
