/*
 * InitializePostions moves the car root, two levels above LevelHandler.CarObject, to the local
 * pose in Position and Rotation. CarObject must be assigned before the call.
 */
using UnityEngine;

public class L4 : MonoBehaviour
{
    public Vector3 Position;
    public Vector3 Rotation;
    public void InitializePostions()
    {
        print("L4 "+LevelHandler.CarObject);
        LevelHandler.CarObject.transform.parent.parent.localPosition = Position;
        LevelHandler.CarObject.transform.parent.parent.localRotation = Quaternion.Euler(Rotation);
    }
}
