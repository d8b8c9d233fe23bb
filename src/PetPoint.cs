/*
 * Shows Button when any collider enters, since there is no tag check.
 */
using UnityEngine;

public class PetPoint : MonoBehaviour
{
    public GameObject Button;
    private void OnTriggerEnter(Collider other)
    {
        Button.SetActive(true);
    }
}
