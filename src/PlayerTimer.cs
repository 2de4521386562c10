/*
 * Holds race results as static fields shared across scenes. NewBehaviourScript1.Reset clears them
 * before each race, and its Update reads _yourPos, _yourTime and _damage for the finish screen.
 */
using UnityEngine;

public class PlayerTimer : MonoBehaviour
{
	internal static int _yourPos = 0;
	internal static int _player1Pos = 0;
	internal static int _player2Pos = 0;
	internal static int _player3Pos = 0;
	internal static int _pos = 1;
	internal static string _yourTime;
	internal static string _player1Time;
	internal static string _player2Time;
	internal static string _player3Time;
	/// <summary>
	/// Shown as a percentage and capped at 100 when the race finishes.
	/// </summary>
	internal static int _damage = 0;

	public static int _playerCurrentPos, _player1CurrentPos, _player2CurrentPos, _player3CurrentPos;
	public static int _currentPos = 1;
	public static int _playerCurrentLap, _player1CurrentLap, _player2CurrentLap, _player3CurrentLap;
}
