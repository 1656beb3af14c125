// Stand-in for the Unity engine's UI button (UnityEngine.UI.Button): a press released on it runs
// its click action while it is enabled.
namespace UnityEngine.UI
{
	[RequireComponent(typeof(BoxCollider))]
	public class Button : Behaviour
	{
		public System.Action onClick;

		internal override void Released()
		{
			if(enabled && onClick != null)
				onClick();
		}
	}
}
