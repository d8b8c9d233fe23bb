// Replaces the asset-store package of the minimap (bl_MiniMap and bl_MiniMapItem only): it keeps
// what the map follows and which markers it shows; drawing the map is a renderer's work.
using UnityEngine;

public class bl_MiniMap : MonoBehaviour
{
    public GameObject m_Target;
}

public class bl_MiniMapItem : MonoBehaviour
{
    public bool markerShown = true;

    // Takes the item's marker off the map; the component stays.
    public void DestroyItem(bool immediate)
    {
        markerShown = false;
    }
}
