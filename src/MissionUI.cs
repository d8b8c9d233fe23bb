/*
 * Shows the level's briefing at start. The open button pauses time and the close button resumes
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionUI : MonoBehaviour
{
    public Text txtMission;
    public GameObject panelMission;
    public string[] missions;

	// Use this for initialization
	void Start () 
	{
		panelMission.SetActive (true);
		// Levels count from 1: level 1 shows missions[0], so the array needs at least Level
		// entries.
		txtMission.text = missions [Preferences.Instance.Level - 1];
	}

	public void btnCloseBriefing()
	{
		Time.timeScale = 1.0f;
		panelMission.SetActive (false);
	}

	public void btnOpenBriefing()
	{
		Time.timeScale = 0.0f;
		panelMission.SetActive (true);
	}
}
