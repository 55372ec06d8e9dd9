/*
 * Unity component storing four string values and testing whether all four match given ones.
 */
using UnityEngine;

public class Identity : MonoBehaviour {
	public string floor;
	public string id;
	public string x;
	public string y;

	public Identity() {

	}

	/// <summary>
	/// Uses ordinal string equality, so a null argument matches only a null field.
	/// </summary>
	public bool Equal(string ff, string ii, string xx, string yy) {
		if (ff == floor && ii == id && xx == x && yy == y) {
			return true;
		}
		return false;
	}
}
