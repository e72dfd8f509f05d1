// Stand-in for the NGUI widgets that src/ uses, not NGUI itself: they keep what they are told.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public State state;

	public void SetState(State state, bool instant) { this.state = state; }
}

public class UIButton : UIButtonColor { }
