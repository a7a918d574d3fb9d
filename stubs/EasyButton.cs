// Stand-in for Easy Touch's EasyButton: raises On_ButtonPress each frame while held, On_ButtonUp once when let go.
using UnityEngine;

public class EasyButton : MonoBehaviour
{
	public delegate void ButtonPressHandler (string buttonName);
	public static event ButtonPressHandler On_ButtonPress;
	public static event ButtonPressHandler On_ButtonUp;

	public bool held;
	private bool wasHeld;

	void Update ()
	{
		if (held)
			On_ButtonPress?.Invoke (gameObject.name);
		else if (wasHeld)
			On_ButtonUp?.Invoke (gameObject.name);
		wasHeld = held;
	}
}
