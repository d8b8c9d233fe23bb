/*
 * Empty component whose Start and Update bodies are empty, so it has no effect.
 */
using UnityEngine;

public class FlowerBuyingScript : MonoBehaviour
{
   
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
