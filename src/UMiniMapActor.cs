/*
 * Moves one minimap marker along its waypoint list in step with a game actor. Init places it on
 * the first point, targets the second, and sets a speed so the whole path takes
 * SpawnData.Approach_Time milliseconds, or half that when bFast. Each Update steps toward the
 * current waypoint, snapping to it and advancing when the step would overshoot. It also picks a
 * sprite prefix from the actor's state and direction, with bomb-boss variants. After the last
 * waypoint bArrive is set and the prefix follows attack, death or idle. OnSlow and OnFast re-time
 * the remaining distance to the NONE state's remaining time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UMiniMapActor : MonoBehaviour {

	public GameActor parentActor;
	List<Vector3> path_list;
	public bool bArrive;
	int target_path;
	float move_speed;

	UISpriteAnimation ani;
	// Use this for initialization
	void Start () {
	
		ani				= GetComponentInChildren<UISpriteAnimation>();
	}
	/// <summary>
	/// UMiniMap sets this every frame and OnStun sets it too. While it is true, Update returns
	/// before moving or animating.
	/// </summary>
	public bool bSkipMove { get; set; }

	// Update is called once per frame
	void Update () {
		if(bSkipMove == true)
		{
			return;
		}

		if(null == parentActor)
		{
			return;
		}

		eState state = parentActor.GetCurrentState();

		// The bomb-boss check runs every frame and also forces the colour to yellow.
		BossBombActor BombActor = this.parentActor.gameObject.GetComponent<BossBombActor>();
		bool bBombActor =  false;
		if(BombActor)
		{
			SetColor(Color.yellow);
			bBombActor = true;
		}

		
		// Once arrived, target_path equals Count, so this movement block is skipped.
		if(target_path < path_list.Count)
		{
			Vector3 move_direction		= path_list[target_path] - this.transform.position;
			Vector3 normalized_move_dir	= move_direction.normalized;
			// Example: move_speed 40 and deltaTime 0.02 give a step of 0.8 units.
			Vector3 move_position		= normalized_move_dir * move_speed * Time.deltaTime;

			if(null != ani)
			{
				if(state == eState.STUN)
				{
					if(!ani.namePrefix.Equals("UI_GHOST_STUN"))
					{
						ani.namePrefix = "UI_GHOST_STUN";
					}
				}
				else if(state == eState.DIE)
				{
					ani.namePrefix = "UI_GHOST_DEATH";
				}
				else if(normalized_move_dir.y != 0.0f)
				{
					if(bBombActor)
					{
						if(!ani.namePrefix.Equals("UI_BOSSBOMB_F"))
						{
							ani.namePrefix = "UI_BOSSBOMB_F";
						}
					}else
					{

						if(!ani.namePrefix.Equals("UI_GHOST_FRONT"))
						{
							ani.namePrefix = "UI_GHOST_FRONT";
						}
					}
				}
				else if(normalized_move_dir.x > 0.0f)
				{
					if(bBombActor)
					{
						if(!ani.namePrefix.Equals("UI_BOSSBOMB_R"))
						{
							ani.namePrefix = "UI_BOSSBOMB_R";
						}
					}else
					{

						if(!ani.namePrefix.Equals("UI_GHOST_RIGHT"))
						{
							ani.namePrefix = "UI_GHOST_RIGHT";
						}
					}
				}
				else if(normalized_move_dir.x < 0.0f)
				{
					if(bBombActor)
					{
						if(!ani.namePrefix.Equals("UI_BOSSBOMB_L"))
						{
							ani.namePrefix = "UI_BOSSBOMB_L";
						}
					}else
					{

						if(!ani.namePrefix.Equals("UI_GHOST_LEFT"))
						{
							ani.namePrefix = "UI_GHOST_LEFT";
						}
					}
				}
			}

			float distance = Vector3.Distance(this.transform.position, path_list[target_path]);
			
			// When the step is longer than the distance left, the marker snaps onto the waypoint
			// instead of passing it.
			if(move_position.magnitude > move_direction.magnitude || distance <= 0.001f)
			{

				this.transform.position		= path_list[target_path];
				target_path ++ ;

				if(target_path >= path_list.Count)
				{
					bArrive = true;
				}
			}
			else
			{
				this.transform.position += move_position;
			}

		}
		if(bArrive)
		{
			if(state == eState.ATTACK)
			{
				ani.namePrefix = "UI_GHOST_ATTACK";
			}
			else if(state == eState.DIE)
			{
				ani.namePrefix = "UI_GHOST_DEATH";
				SetColor(Color.white);
			}
			else
			{
				if(bBombActor)
				{
					if(!ani.namePrefix.Equals("UI_BOSSBOMB_F"))
					{
						ani.namePrefix = "UI_BOSSBOMB_F";
					}
				}else
				{

					if(!ani.namePrefix.Equals("UI_GHOST_FRONT"))
					{
						ani.namePrefix = "UI_GHOST_FRONT";
					}
				}
			}

		}
	}

	public void Init(GameActor actor, List<Vector3> path, bool bFast)
	{
		parentActor			= actor;
		path_list			= path;
		// The marker starts on the first point and heads for index 1.
		this.gameObject.transform.position = path_list[0];
		target_path			= 1;

		float			path_distance = 0;
		for(int i = 1; i < path_list.Count ; i++)
		{
			path_distance	+= Mathf.Abs((path_list[i-1] - path_list[i]).magnitude);
		}

		// Example: legs of 3, 4 and 5 units with Approach_Time 3000 give 12 / 3 = 4 units per
		// second, or 8 with bFast.
		move_speed = path_distance /(actor.SpawnData.Approach_Time/1000.0f);
		if(bFast)
		{
			move_speed	*= 2;
		}

		bSkipMove	= false;

	}

	public void SetColor(Color c)
	{
		UISprite sprite = GetComponentInChildren<UISprite>();
		if(null != sprite)
		{
			sprite.color = c;
		}
	}

	public void ArriveActor()
	{
		// This leaves target_path on the last waypoint; the next Update finds zero distance there
		// and advances it to Count.
		target_path = path_list.Count - 1;
		this.transform.position	= path_list[target_path];
		bArrive			= true;
	}

	public void OnStun()
	{
		bSkipMove		= true;
	}

	public void OnSlow()
	{
		eState state = this.parentActor.GetCurrentState();
		if(state == eState.SPAWN)
		{
			FSMState<GameActor> NoneState = this.parentActor.GetState(eState.NONE);
			if(NoneState != null)
			{
				int remain_time = NoneState.GetRemainNextStateTime();
				if(remain_time < 0.0f)
				{
					return;
				}

				// The speed is recomputed only while the actor is in SPAWN and its NONE state
				// reports a non-negative remaining time.
				float path_distance		= 0.0f;

				// At or past the last waypoint, only the way left to the door counts.
				if(this.target_path >= path_list.Count - 1)
				{
					path_distance		+= (path_list[path_list.Count - 1] - this.gameObject.transform.position).magnitude;
				}
				else
				{
					// Sums the legs after the current target, then adds the distance from here to
					// that target.
					for(int i = target_path + 1; i < path_list.Count ; i++)
					{
						path_distance	+= Mathf.Abs((path_list[i-1] - path_list[i]).magnitude);
					}

					path_distance		+= Mathf.Abs((path_list[target_path] - this.gameObject.transform.position).magnitude);
				}

				// Example: 6 units left and remain_time 1500 give 6 / 1.5 = 4 units per second.
				move_speed		= path_distance /(remain_time/1000.0f);
			}

		}
	}

	public void OnFast()
	{
		// This repeats OnSlow's calculation, so either call fits the marker's arrival to the NONE
		// state's remaining time.
		eState state = this.parentActor.GetCurrentState();
		if(state == eState.SPAWN)
		{
			FSMState<GameActor> NoneState = this.parentActor.GetState(eState.NONE);
			if(NoneState != null)
			{
				int remain_time = NoneState.GetRemainNextStateTime();
				if(remain_time < 0.0f)
				{
					return;
				}

				float path_distance		= 0.0f;

				// At or past the last waypoint, only the way left to the door counts.
				if(this.target_path >= path_list.Count - 1)
				{
					path_distance		+= (path_list[path_list.Count - 1] - this.gameObject.transform.position).magnitude;
				}
				else
				{
					for(int i = target_path + 1; i < path_list.Count ; i++)
					{
						path_distance	+= Mathf.Abs((path_list[i-1] - path_list[i]).magnitude);
					}

					path_distance		+= Mathf.Abs((path_list[target_path] - this.gameObject.transform.position).magnitude);
				}

				move_speed		= path_distance /(remain_time/1000.0f);
			}

		}
	}
}
