/*
 * At start, sets Player's world rotation from the Euler angles in Rotation.
 */
using UnityEngine;

public class L6 : MonoBehaviour
{
    public GameObject Player;

    public Vector3 Position;
    public Vector3 Rotation;
    void Start()
    {
        Player.transform.rotation = Quaternion.Euler(Rotation);
    }
}
