// Stand-in for the Unity engine: only what the game's scripts and the example call.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
