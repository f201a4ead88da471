/// <summary>
/// Target movement kinds Static, Moving and Flying, numbered zero to two.
/// </summary>
public enum TargetBehavior {
	Static = 0,
	Moving = 1,
	Flying = 2
}
