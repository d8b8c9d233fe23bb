/*
 * Calls LevelSelection.startDialog, then loads GamePlay after 3 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LoadingScene : MonoBehaviour
{
    // Use this for initialization
    IEnumerator Start()
     {
        
        // WaitForSeconds uses scaled time, so a timeScale of 0 left over from earlier would stall
        // the wait.
        Time.timeScale = 1;
        LevelSelection.startDialog();
        yield return new WaitForSeconds(3f);
        Application.LoadLevel("GamePlay");
    }
}
