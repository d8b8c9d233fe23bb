// A plain stand-in for Unity's API (the UI components that src/ calls), not the engine: it keeps
// their values and draws nothing.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;

        // Clamped to 0..1, as in Unity.
        public float fillAmount
        {
            get => fill;
            set => fill = Mathf.Clamp01(value);
        }
    }
}
