using UnityEngine;

/// <summary>
/// Holds the objective text of every level; GameManager.objectiveSetter reads levelObjectives by
/// the zero-based level index, 0 to 49.
/// </summary>
public class CymeVoStudio : MonoBehaviour {

	public string[] levelObjectives = writeObjectives ();

	static string[] writeObjectives () {
		string[] objectives = new string[50];
		for (int i = 0; i < objectives.Length; i++) {
			objectives[i] = "Level " + (i + 1) + ": reach the finish line first, before the time runs out.";
		}
		return objectives;
	}
}
