/// <summary>
/// Three navigation views, Third, Cockpit and None, numbered zero to two.
/// </summary>
public enum NavMode {
	Third = 0,
	Cockpit = 1,
	None = 2
}
