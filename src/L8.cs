/*
 * At start, places the Lambo, Car39 and Chev cars at their local positions and Euler rotations.
 * The poses are local, so each one depends on its car's parent.
 */
using UnityEngine;

public class L8 : MonoBehaviour
{
    public Vector3 LamboPos;
    public Vector3 LamboRot;

    public Vector3 Car39Rot;
    public Vector3 Car39Pos;

    public Vector3 CarChevPos;
    public Vector3 CarChevRot;

    public Vector3 PlayerPosition;

    public GameObject Lambo;
    public GameObject Chev;
    public GameObject Car39;
    public GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        Lambo.transform.localPosition = LamboPos;
        // Quaternion.Euler turns the stored degrees into a rotation; for example, (0, 90, 0) turns
        // the car's forward axis to +X.
        Lambo.transform.localRotation = Quaternion.Euler(LamboRot);

        Car39.transform.localPosition = Car39Pos;
        Car39.transform.localRotation = Quaternion.Euler(Car39Rot);

        Chev.transform.localPosition = CarChevPos;
        Chev.transform.localRotation = Quaternion.Euler(CarChevRot);
    }
}
