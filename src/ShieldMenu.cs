/*
 * Gives a shield the team name a picker reports when it is chosen.
 */
using UnityEngine;

public class ShieldMenu : MonoBehaviour {
	public string nameTeam;
}
