// Stand-in for the EasyTouch plug-in's virtual joystick (EasyJoystick): no touch screen; Move and
// MoveEnd raise the joystick's move events as a finger on the stick would.
using UnityEngine;

public class EasyJoystick : MonoBehaviour {
	public delegate void JoystickMoveHandler(MovingJoystick move);

	public static event JoystickMoveHandler On_JoystickMove;
	public static event JoystickMoveHandler On_JoystickMoveEnd;

	/// <summary>The stick is held at axis (each coordinate from -1 to 1).</summary>
	public void Move(Vector2 axis) {
		if (On_JoystickMove != null)
			On_JoystickMove(new MovingJoystick { joystickAxis = axis });
	}

	/// <summary>The stick is let go.</summary>
	public void MoveEnd() {
		if (On_JoystickMoveEnd != null)
			On_JoystickMoveEnd(new MovingJoystick { joystickAxis = Vector2.zero });
	}
}

/// <summary>What a joystick event carries: the stick's axis.</summary>
public class MovingJoystick {
	public Vector2 joystickAxis;
}
