/// <summary>
/// Item identities matched by drops; None marks a step that is finished by clicking instead.
/// </summary>
public enum Items {
	None,
	Item1,
	Item2,
	Item3,
	Item4,
	Item5

}
