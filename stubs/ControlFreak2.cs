// Replaces the asset-store package Control Freak 2 (CF2Input only): the player's input is the
// device's axes and keys, read from the stand-in's Input.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxis(string axisName) => Input.GetAxis(axisName);
        public static float GetAxisRaw(string axisName) => Input.GetAxisRaw(axisName);
        public static bool GetKey(KeyCode key) => Input.GetKey(key);
    }
}
