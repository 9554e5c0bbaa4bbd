/// <summary>
/// Choices for what follows a drop: play a tween, enable objects, both, or win.
/// </summary>
public enum OnDropAction {
	PlayTween,
	EnableObject,
	All,
	Win
}
