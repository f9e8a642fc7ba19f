// Stand-in for Unity's UnityEngine.UI, not Unity itself: the images and text that the menu and the information panel show.
namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
	}

	public class Text : Component
	{
		public string text { get; set; }
	}
}
