// Stand-in for Unity's UI: widths are set, not measured.
namespace UnityEngine.UI;

public class Image : Component { public float preferredWidth; }

public class Text : Component { public float preferredWidth; public string text; }
