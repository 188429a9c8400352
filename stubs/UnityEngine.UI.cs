// Stand-in for the Unity engine's UI module, not a rebuild: only the member src/ calls.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
