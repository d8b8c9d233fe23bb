/*
 * Switches the player from walking to the car chosen at a CarStandPoint when the select button is
 * clicked. It reads the static car and target that CarStandPoint sets, then gives the car control
 * and makes it the target of the minimap and follow camera. It turns on the drop-off objects, plus
 * extra objects on levels 8 and 9, and hides its own button.
 */
using UnityEngine;

public class CarSelection : MonoBehaviour
{
	public GameObject Map;
	public GameObject FollowCam;
	public GameObject Player;
    public GameObject DropPoint;
    public GameObject OpenGateDetection;
    public GameObject CarSelectionPoints;
    public GameObject Level8DP;
    public GameObject L9DP;
    public GameObject L9Cube;

    public void onClickButton()
    {
        // CarStandPoint clears the car on trigger exit, so a click after walking away does
        // nothing.
        if (CarStandPoint.CarModel != null)
        {
            Player.SetActive(false);
            CarStandPoint.CarModel.GetComponent<RCC_CarControllerV3>().canControl = true;
            Map.GetComponent<bl_MiniMap>().m_Target = CarStandPoint.CarModel;

            FollowCam.GetComponent<FollowCamera2>().target = CarStandPoint.CarTarget;
            FollowCam.GetComponent<FollowCamera2>().height = 1.34f;
            FollowCam.GetComponent<FollowCamera2>().distance = 7.47f;
            FollowCam.GetComponent<FollowCamera2>().Angle = 18.7f;
            DropPoint.SetActive(true);
            OpenGateDetection.SetActive(true);
            CarSelectionPoints.SetActive(false);

            if (Preferences.Instance.Level == 8)
            {
                Level8DP.SetActive(true);
            }

            if (Preferences.Instance.Level == 9)
            {
				print (1);
                L9DP.SetActive(true);
				print (2);
                L9Cube.SetActive(true);
				print (3);
                // Level 9 also stores the car and its target transform in LevelHandler's static
                // fields.
                LevelHandler.CarObject = CarStandPoint.CarModel;
                LevelHandler.Cartransform = CarStandPoint.CarTarget;

            }
            gameObject.SetActive(false);
        }
    }
}
