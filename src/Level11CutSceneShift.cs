using UnityEngine;
using System.Collections;

public class Level11CutSceneShift : MonoBehaviour {
    public GameObject BoyfriendDummy;
    public GameObject Boyfriend;
    public GameObject FollowCam;
    public GameObject Maps;

    [Header("Controls")]
    public GameObject Map;
    public GameObject Controls;
    public GameObject pnMission;

    public GameObject Sound1;
    public GameObject Sound2;
  
    // Use this for initialization
    void Start () {

        Map.GetComponent<Canvas>().enabled = false;
        Controls.SetActive(false);
        pnMission.SetActive(false);
        Sound1.SetActive(false);
        Sound2.SetActive(true);

        StartCoroutine(DelayInControls());
    }
	
    /// <summary>
    /// Controls come back after a fixed 24 seconds, so the cutscene audio and animation must fit
    /// within that time.
    /// </summary>
    IEnumerator DelayInControls()
    {
        yield return new WaitForSeconds(24);

        Controls.SetActive(true);
        // The rest of this step still runs after the object is deactivated, because it all runs
        // before the next yield.
        gameObject.SetActive(false);
        BoyfriendDummy.SetActive(false);
        FollowCam.SetActive(true);
        FollowCam.GetComponent<FollowCamera2>().target = Boyfriend.transform;
        Map.GetComponent<Canvas>().enabled = true;
        // The minimap is re-targeted through Maps, while its canvas is shown through Map.
        Maps.transform.GetComponent<bl_MiniMap>().m_Target = Boyfriend;
        Boyfriend.GetComponent<HumanController>().enabled = true;
    }
}
