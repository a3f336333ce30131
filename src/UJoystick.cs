/*
 * Moves the player sideways from joystick input. OnEnable subscribes OnMove and OnMoveEnd to the
 * EasyJoystick events: OnMove stores the horizontal axis in DirX and OnMoveEnd clears it. Each
 * Update turns a nonzero DirX into a step for this frame and clamps it between two marker children
 * of the main camera. The camera then follows by the player's actual displacement divided by the
 * player's move rate, kept within the MoveCamera range. Last, the animator's Dir is set from the
 * sign of DirX and the MOVE state is played.
 */
using UnityEngine;

public class UJoystick : MonoBehaviour {

	public float DirX = 0;
	public float Speed = 3.0f;
	// Use this for initialization
	void Start () {
		DirX = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		PlayerActor player = Global.PlayerActor();

		if (player.MoveSkip)
		{
			return;
		}

		if (DirX == 0.0f)
		{
			return;
		}

		Vector3 player_pos		= player.gameObject.transform.position;
		Vector3 player_new_pos	= player.gameObject.transform.position;

		// Example: DirX 0.5, Speed 3 and deltaTime 0.02 give a step of 0.03 units this frame.
		player_new_pos.x	+= DirX * Speed * Time.deltaTime;
		
		GameObject Start	= Global.GetChild(Camera.main.gameObject, "PlayerStartPosition");
		GameObject End		= Global.GetChild(Camera.main.gameObject, "PlayerEndPostion");

		if(player_new_pos.x < Start.transform.position.x)
		{
			player_new_pos.x = Start.transform.position.x;
		}
		else if(player_new_pos.x > End.transform.position.x)
		{
			player_new_pos.x = End.transform.position.x;
		}

		player.gameObject.transform.position = player_new_pos;
	

		MoveCamera move_camera = Camera.main.gameObject.GetComponent<MoveCamera>();

		if(move_camera != null && move_camera.bInit == true)
		{
			Vector3 camera_new_pos	= Camera.main.transform.position;

			// The displacement is measured after clamping, so a player held at a bound moves the
			// camera by zero.
			float dx_player			= ( player.gameObject.transform.position.x - player_pos.x) / player.GetMoveRate();
			camera_new_pos.x		+= dx_player;

			if(camera_new_pos.x < move_camera.FirstPosition.x)
			{
				camera_new_pos.x = move_camera.FirstPosition.x;
			}
			else if(camera_new_pos.x > move_camera.LastPosition.x)
			{
				camera_new_pos.x = move_camera.LastPosition.x;
			}


			Camera.main.transform.position				= camera_new_pos;

		}


		// Only the sign of DirX picks the facing; its size only changes the step length.
		if(DirX > 0.0f)
		{
			player.GetAnim().SetFloat("Dir", 1.0f);
		}
		else
		{
			player.GetAnim().SetFloat("Dir", -1.0f);
		}
		player.SetAni(PlayerActor.State.MOVE);
	}

	void OnEnable()
	{
		EasyJoystick.On_JoystickMove    += OnMove;
		EasyJoystick.On_JoystickMoveEnd += OnMoveEnd;

	}
	void OnMove(MovingJoystick move)
	{
		DirX = move.joystickAxis.x;

	}

	void OnMoveEnd(MovingJoystick move)
	{
		DirX = 0.0f;
	}
}
