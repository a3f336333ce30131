/*
 * Moves the player while this button is held. OnPress sets bPressed, and each Update then shifts
 * the player left or right by Speed times smoothDeltaTime, clamped between two marker children of
 * the main camera. The camera follows by the displacement divided by the player's move rate,
 * within the MoveCamera range. Facing and the MOVE animation are set on every held frame. Pressing
 * switches the sprite to its "_Neon" name. Releasing restores the base name and makes the player
 * stand.
 */
using UnityEngine;

public class UMoveButton : MonoBehaviour {

	bool bPressed = false;
	string Sprite_Name = string.Empty;
	public float Speed = 3.0f;
	public bool	bLeft = true;
	// Use this for initialization
	void Start () {

		UISprite sprite = GetComponentInChildren<UISprite>();
		if(null != sprite)
		{
			// The base sprite name is captured once here and used both for the neon name and for
			// restoring on release.
			Sprite_Name = sprite.spriteName;
		}
	
	}
	
	// Update is called once per frame
	void Update () {

		if(bPressed)
		{
			// Holding does nothing while there is no stage manager, the game is over, or the
			// player is set to skip movement.
			if(GameStageManager.Get == null)
			{
				return;
			}

			if(GameStageManager.Get.gameOver)
			{
				return;
			}

			PlayerActor player = Global.PlayerActor();
			if(null == player)
				return;

			if(player.MoveSkip)
			{
				return;
			}

			if(bLeft == true)
			{
				player.GetAnim().SetFloat("Dir", -1.0f);
			}
			else
			{
				player.GetAnim().SetFloat("Dir", 1.0f);
			}
			player.SetAni(PlayerActor.State.MOVE);

			// Example: Speed 3 with a frame time of 0.02 gives a step of 0.06 units.
			float dt				= Time.smoothDeltaTime;

			Vector3 player_pos		= player.gameObject.transform.position;
			
			Vector3 player_new_pos	= player.gameObject.transform.position;

			if(bLeft)
			{
				player_new_pos.x		= player.gameObject.transform.position.x - Speed * dt;
			}
			else
			{
				player_new_pos.x		= player.gameObject.transform.position.x + Speed * dt;
			}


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

				// Example: the player moves 0.06 units and the move rate is 2, so the camera moves
				// 0.03 units.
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
		
			
		}
	}

	void OnPress(bool isPressed)
	{
		bPressed = isPressed;

		UISprite sprite = GetComponentInChildren<UISprite>();



		// Release with no player returns before the sprite is restored, so the neon name stays
		// until a later release.
		if(bPressed == false)
		{
			PlayerActor player = Global.PlayerActor();
			if(null == player)
				return;

			if(null != sprite)
			{
				if(!sprite.spriteName.Equals(Sprite_Name))
				{
					sprite.spriteName = Sprite_Name;
				}
			}

			player.Stand();
		}
		else
		{
			// The pressed look uses the saved base name plus the suffix _Neon, and the sprite is
			// set only when it differs.
			string neon = Sprite_Name + "_Neon";
			if(null != sprite)
			{
				if(!sprite.spriteName.Equals(neon))
				{
					sprite.spriteName = neon;
				}
			}

		}

	}
}
