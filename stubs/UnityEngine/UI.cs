// Stand-in for Unity's UI (UnityEngine.UI): only what the game's scripts call.
namespace UnityEngine.UI
{
    /// <summary>
    /// No onClick, unlike Unity's Button.
    /// </summary>
    public class Button : Behaviour { }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }
}
