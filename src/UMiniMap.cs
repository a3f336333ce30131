/*
 * Shows a small map of the level with a marker for each approaching actor. Init activates one of
 * the MiniMaps layouts by room count and records the Start, CrossRoad and DoorN positions. It also
 * computes ScreenRate, the ratio of the doors' span to the camera's travel span. SpawnActor takes
 * a marker from the pool, gives it a path from Start through CrossRoad to the actor's door, and
 * keeps it in MiniMap_Actors until DespawnActor or GameOver returns it to the pool. Update slides
 * Indicate with the camera when there are more than five rooms, and sets each marker's skip flag
 * and colour from its actor's state.
 */
using UnityEngine;
using System.Collections.Generic;


public class UMiniMap : MonoBehaviour {

	public List<GameObject>			MiniMaps		= new List<GameObject>();
	List<Vector3>					Door_List		= new List<Vector3>();
	List<UMiniMapActor>				MiniMap_Actors	= new List<UMiniMapActor>();

	Vector3							Start_Position;
	Vector3							CrossRoad_Position;

	GameObject						Indicate;
	float							ScreenRate = 0.0f;
	
	void Awake()
	{
		// All layouts start hidden so that none shows before Init activates the one for this
		// level.
		foreach(GameObject obj in MiniMaps)
		{
			NGUITools.SetActive(obj, false);	
		}
	}
		// Use this for initialization
	void Start () {
	
	
	}
	void Update()
	{
		if(null != Indicate)
		{
			int room_count = 0;
			RoomManager rm = GameStageManager.Get.RoomMng;
			room_count = rm.GetRoomCount();

			MoveCamera camera = Camera.main.GetComponent<MoveCamera>();
			if(null != camera && room_count > 5)
			{
				// The camera's offset is scaled onto the door span. Example: camera 4 units past
				// FirstPosition with ScreenRate 0.5 puts Indicate at Door1.x + 2.
				float dx		= Camera.main.transform.position.x - camera.FirstPosition.x;
				Indicate.transform.position = new Vector3(Door_List[0].x + dx * ScreenRate, Indicate.transform.position.y, Indicate.transform.position.z);
			}
		}



		if(MiniMap_Actors.Count > 0)
		{
			for(int i = MiniMap_Actors.Count -1 ; i >= 0 ; i--)
			{
				UMiniMapActor actor = MiniMap_Actors[i];
				eState state = actor.parentActor.GetCurrentState();

				// The flag is cleared every frame and set again only while the actor is stunned or
				// its animation is stopped, so movement resumes as soon as those end. After
				// arrival only the colour reacts to the state.
				actor.bSkipMove = false;

				if(!actor.bArrive)
				{
					if(state == eState.STUN)
					{
						actor.bSkipMove = true;
						actor.OnStun();
					}

					if(actor.parentActor.bStopAni == true)
					{
						actor.bSkipMove = true;
					}

				}
				else
				{
					if(state == eState.KNOCK)
					{
						actor.SetColor(Color.yellow);
					}
					else if(state == eState.APPEAR)
					{
						actor.SetColor(Color.red);
					}
				}

			}
		}
	}

	public void Init(int room_count)
	{

		Indicate = Global.FindChild(this.gameObject, "Indicate");
		if( room_count <= 5)
		{
			Indicate.SetActive(false);
		}
		else
		{
			Indicate.SetActive(true);
		}

		GameObject obj = Global.FindChild(this.gameObject, "Start");
		if(null != obj)
		{
			Start_Position	= obj.transform.position;
		}

		obj				= null;
		obj				= Global.FindChild(this.gameObject, "CrossRoad");
		if(null != obj)
		{
			CrossRoad_Position = obj.transform.position;
		}

		foreach(GameObject tmp in MiniMaps)
		{
			NGUITools.SetActive(tmp, false);	
		}

		// Index room_count - 3 makes MiniMaps[0] the three-room layout; a room count under 3 or
		// past the list's end throws.
		GameObject MiniMap = MiniMaps[room_count - 3];
		NGUITools.SetActive(MiniMap, true);

		Door_List.Clear();
		// Doors are looked up as Door1 to DoorN. A missing door is skipped, which shifts the index
		// of every later door in Door_List.
		for(int i = 1; i <= room_count ; i++)
		{
			obj			= null;
			string name	= "Door" + i.ToString();
			obj			= Global.FindChild(MiniMap, name);
		
			if(null != obj)
			{
				Door_List.Add(obj.transform.position);
			}
		}

		// This must come after the door lookup, because CalcScreenRate reads Door_List.
		CalcScreenRate();
	}

	List<Vector3> FindPath(int door)
	{

		List<Vector3> path_list = new List<Vector3>();
		path_list.Add(Start_Position);
		path_list.Add(CrossRoad_Position);
		// The path has four points: start, crossroad, a point at crossroad height below the door's
		// x, then the door. The door number is 1-based.
		Vector3 vTemp = new Vector3(Door_List[door - 1].x, CrossRoad_Position.y, CrossRoad_Position.z);
		path_list.Add(vTemp);
		path_list.Add(Door_List[door - 1]);

		return path_list;
	}

	public void SpawnActor(GameActor actor, bool bFast)
	{
		if (GameTutorialManager.Get.GetCurrentState() == Type_Tutorial.Tuto_Vanhelsing)
		{
			// During this tutorial state the game runs at triple speed until DespawnActor puts
			// timeScale back to 1.
			Time.timeScale = 3f;
		}
		if(actor != null)
		{
			int door					= actor.SpawnData.Open_Door_Num;
			List<Vector3> wayPoints		= FindPath(door);

			Transform trans				= GamePoolManager.Get.GameActorPool.Spawn("MiniMapActor");
			
			UMiniMapActor real_actor	= trans.gameObject.GetComponent<UMiniMapActor>();
			if(null != real_actor)
			{
				// The marker is parented to the map and scaled before Init places it on the first
				// waypoint.
				real_actor.gameObject.transform.parent = this.gameObject.transform;
				real_actor.gameObject.transform.localScale = new Vector3(0.7f, 0.7f);
				real_actor.Init(actor, wayPoints, bFast);
				real_actor.SetColor(Color.white);

				MiniMap_Actors.Add(real_actor);
			}

		}
	}
	public void DespawnActor(GameActor actor)
	{
		if (GameTutorialManager.Get.GetCurrentState() == Type_Tutorial.Tuto_Vanhelsing)
		{
			Time.timeScale = 1f;
		}
		// Only the first marker whose parentActor matches is returned to the pool. An actor with
		// no marker is ignored.
		UMiniMapActor real_actor = MiniMap_Actors.Find(d => d.parentActor == actor);
		if(null == real_actor)
		{
			return;
		}
		GamePoolManager.Get.GameActorPool.Despawn(real_actor.gameObject.transform);
		MiniMap_Actors.Remove(real_actor);
	}
	public void GameOver()
	{
		for(int i = MiniMap_Actors.Count-1 ;  i  >= 0 ; i--)
		{
			UMiniMapActor real_actor = MiniMap_Actors[i];
			GamePoolManager.Get.GameActorPool.Despawn(real_actor.gameObject.transform);
			MiniMap_Actors.RemoveAt(i);
		}
	}
	void CalcScreenRate()
	{
		MoveCamera camera		= Camera.main.gameObject.GetComponent<MoveCamera>();
		Vector3 startPosition	= camera.FirstPosition;
		Vector3 lastPosition	= camera.LastPosition;

		// Example: camera travel from x 0 to 20 gives camRange 20; doors spanning 10 units then
		// give ScreenRate 0.5.
		float	camRange		= (startPosition - lastPosition).magnitude;

		RoomManager rm          = GameStageManager.Get.RoomMng;      
		int room_count          = rm.GetRoomCount();
	   
		// The room count here comes from RoomManager, not from the Init argument. It must not
		// exceed the number of doors found, or the index throws.
		float	mapRange		= (Door_List[0] -  Door_List[room_count-1]).magnitude;

		ScreenRate				= mapRange / camRange;
	}




	/// <summary>
	/// OnSlow and OnFast pass the call to each marker; a marker recomputes its speed only while its
	/// actor is in SPAWN.
	/// </summary>
	public void OnSlow()
	{
		foreach(UMiniMapActor actor in MiniMap_Actors)
		{
			actor.OnSlow();
		}
	}

	public void OnFast()
	{
		foreach(UMiniMapActor actor in MiniMap_Actors)
		{
			actor.OnFast();
		}
	}

	public UMiniMapActor GetActor(GameActor actor)
	{
		foreach(UMiniMapActor m_actor in MiniMap_Actors)
		{
			if(m_actor.parentActor == actor)
			{
				return m_actor;
			}
		}

		return null;
	}
}
