/// <summary>
/// Race state shared by the shooting scripts. levelNo is the level being played, which the menu keeps
/// in coding.levelClicked; _destroyObjectCount counts the "Gun" targets hit this race, and
/// NewBehaviourScript1.Reset clears it.
/// </summary>
public class GameConstant {
	public static bool gameFinish;
	public static int _destroyObjectCount;
	public static int levelNo { get { return coding.levelClicked; } }
}
