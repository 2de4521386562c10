using UnityEngine;

/// <summary>
/// Race HUD, on the object that holds GameStartScript. It publishes that script when the scene wakes,
/// so that a shell that hits a target can report to it.
/// </summary>
public class VehicleUI : MonoBehaviour {
	public static GameStartScript _gameStartScript;

	void Awake () {
		_gameStartScript = GetComponent<GameStartScript>();
	}
}
