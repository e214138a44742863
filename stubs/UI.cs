// Stands in for Unity's UI components: only the state the scripts set and the example shows.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
