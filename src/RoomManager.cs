/*
 * Builds a lookup of a map's rooms from its scene hierarchy and answers door, camera, road and
 * spawn queries against it. Init must run first: it walks children named Door01, Door02 and so on
 * up to the room count, records each door's RoomActor, spawn point and camera target plus each
 * road position, and sets up smoke, rocks, fences and child spawn points. The dictionaries take
 * 1-based door numbers, while the camera list is 0-based in door order. Near the end of Init,
 * InitCameraPosition turns the first and last rooms into camera limits.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RoomManager : MonoBehaviour {
	/// <summary>
	/// One room's door actor and its spawn points; the array is sized by Spawn_Position_Count, so
	/// it holds one entry.
	/// </summary>
	public struct RoomInfo
	{
		public RoomActor actor;
		public GameObject[] SpawnPos_Obj;
	};
	
	private	int		Room_Count;
	
	private int Spawn_Position_Count = 1;
	
	/// <summary>
	/// Keyed by door number from 1; a door missing from the map or without a RoomActor has no
	/// entry.
	/// </summary>
	private Dictionary<int , RoomInfo>	Dic_RoomInfo = new Dictionary<int, RoomInfo>();
	/// <summary>
	/// Room actor objects in door order; a skipped door shifts later entries down, so index door-1
	/// matches a door only when every door was found.
	/// </summary>
	private List<GameObject>			CamObject_List = new List<GameObject>();
	/// <summary>
	/// Road positions keyed by door number, read from children named Road1, Road2 and so on,
	/// without zero padding.
	/// </summary>
	private Dictionary<int , Vector3> 	Dic_RoadInfo = new Dictionary<int, Vector3>();
	
	//맵공해 
	private GameObject Poison_Smoke = null;
	
	//울타리 객체 
	private List<FenceActor> Fence_List = null;
	
	//튀는 어린이들이 스폰되는 위치
	List<Vector3> Child_Spawn_Pos = new List<Vector3>();
	
	public int GetRoomCount() { return Room_Count;}
	
	public void SetSmokeOn()
	{
		if ( null != Poison_Smoke ) {
		
			Poison_Smoke.SetActive(true);
		}
	}
	
	// Use this for initialization
	private void Start () {}
	
	// Update is called once per frame
	private void Update () {}
	
	public void Init( GameObject obj, int room_count)
	{
		Dic_RoomInfo.Clear();
		Dic_RoadInfo.Clear();
		CamObject_List.Clear();
		Child_Spawn_Pos.Clear();
		
		Room_Count					= room_count;
		// The smoke starts hidden and only appears once SetSmokeOn is called.
		Poison_Smoke				= Global.GetChild( obj, "Poison_Smoke");
		
		if ( null != Poison_Smoke ) {
		
			Poison_Smoke.SetActive(false);
		}
		
		GameObject child_spawn_transform = Global.GetChild( obj, "Child_Pos");
		
		if ( null != child_spawn_transform ) {
		
			for( int i=0; i<child_spawn_transform.transform.childCount; ++i) {
			
				Transform child_transform = child_spawn_transform.transform.GetChild(i);
				
				Child_Spawn_Pos.Add( child_transform.position);
			}
		}
		
		SceneGame sceneGame = Global.GetSceneGame();
		
		List<GameObject> objList = new List<GameObject>();
		
		objList.Clear();
		
		
		// Every ROCK object is switched on first; the loop below then hides only the rock under
		// each found door, so other rocks stay visible.
		Global.GetChilds( obj, "ROCK", ref objList);

		foreach(GameObject g in objList)
		{
			g.SetActive( true );			
		}
		
		for( int i=1; i<=Room_Count; ++i)
		{
			// The door name is padded to two digits, so door 3 looks for "Door03".
			string	r1 = string.Format("Door{0:00}", i);
			GameObject r1_obj = Global.GetChild( obj, r1);
			
			if ( null == r1_obj ) continue;
			
			GameObject r1_rock = Global.GetChild( r1_obj, "ROCK");
			if ( null != r1_rock ) r1_rock.SetActive(false);
			
			RoomActor actor = r1_obj.GetComponentInChildren<RoomActor>();
			
			if ( null != actor) {
				actor.IsEditorMode = false;
				RoomInfo info = new RoomInfo();
				info.actor = actor;
				info.SpawnPos_Obj = new GameObject[ Spawn_Position_Count ];
				
				CamObject_List.Add( info.actor.gameObject);
				
				LampActor lamp = r1_obj.GetComponentInChildren<LampActor>();
				
				if ( null != lamp ) {
				
					info.actor.Lamp = lamp;
				}
					
				string	spawn = "SpawnPosition1";
				info.SpawnPos_Obj[0] = Global.GetChild( info.actor.gameObject, spawn);
				
				Dic_RoomInfo.Add( i, info);
			}
			
			string	road = "Road" + i.ToString();
			GameObject road_obj = Global.GetChild( obj, road);
			if ( null != road_obj) {
				Dic_RoadInfo.Add( i, road_obj.transform.position);
			}
		}
		
		//울타리 숨기고
		if ( null != GameStageManager.Get.GetStageData())
		{
			// Fence_List is only assigned inside this check, when stage data and the game scene
			// both exist. Fences start enabled when the equip store list holds an item whose
			// attribute ID is 3.
			EquipItemAttribute fenceEnable = Global.AttributeInfo.EquipStoreItems.Find( delegate(EquipItemAttribute d){ return d.Attribute.ID == 3; } );
		
			if ( null != sceneGame ) {
				MapInfo mapinfo = obj.GetComponent<MapInfo>();
				
				FenceActor[] fence = obj.GetComponentsInChildren<FenceActor>();
				Fence_List = new List<FenceActor>();
				
				if ( null != fenceEnable ) {
				
					Debug.Log( "Fence Enable");
				
					for( int i=0; i<fence.Length; ++i) {
						
						if ( null != mapinfo ) {
						
							fence[i].Hit_Effect = mapinfo.Fence_Hit_Effect;
							fence[i].Hit_Sound = mapinfo.Fence_Hit_Sound;
						}
						
						Fence_List.Add( fence[i]);
						fence[i].Init(true);
					}
					
					//보스일 때 울타리 보일 수 있도록 한다
					NGUITools.SetActive( sceneGame.FenceEnable_Sprite, true);
				}
				else {
					
					for( int i=0; i<fence.Length; ++i) {
						
						if ( null != mapinfo ) {
						
							fence[i].Hit_Effect = mapinfo.Fence_Hit_Effect;
							fence[i].Hit_Sound = mapinfo.Fence_Hit_Sound;
						}
						
						Fence_List.Add( fence[i]);
						fence[i].Init(false);
					}
					
					//보스일 때 울타리 보일 수 있도록 한다
					NGUITools.SetActive( sceneGame.FenceEnable_Sprite, false);
				}
			}
		}
		
		
		InitCameraPosition();
		
		if ( null != sceneGame)
			sceneGame.InitVisible();
	}
	
	public void EnableFence( bool b)
	{
		// Stages that disable fences leave fence visibility untouched.
		if ( GameStageManager.Get.GetStageData().Disable_Fence) return;

		foreach ( FenceActor fence in Fence_List) {
		
			fence.gameObject.SetActive(b);
		}
	}
	
	public void InitCameraPosition()
	{
		MoveCamera camera = Camera.main.gameObject.GetComponent<MoveCamera>();
		
		if ( null != camera ) {
		
			// The camera limits sit one unit left of the first room and one unit right of the
			// last; CamObject_List must hold at least one room here.
			Vector3  first_position			= CamObject_List[ 0].transform.position; first_position.x--;
			camera.FirstPosition =	first_position;
			
			Vector3 last_position 			= CamObject_List[CamObject_List.Count-1].transform.position; last_position.x++;
			
			camera.LastPosition = last_position;
			
			camera.InitializeCamera();
		}
		
		//이동률도 다시 계산 할 수 있도록한다.
		if ( null != Global.PlayerActor() ) {
		
			// The player's movement rate is recalculated against the new limits, and the camera is
			// flagged as initialized only after that.
			Global.PlayerActor().CalcRate();
				
			if ( null != camera ) camera.bInit = true;
		}
	}
	
	public GameObject GetSpawnPosition(int idx)
	{
		if ( Dic_RoomInfo.ContainsKey( idx) ) { 
		
			// Random.Range with int bounds excludes the upper bound, so with one spawn position r
			// is always 0.
			int r = UnityEngine.Random.Range(0, Spawn_Position_Count);
			return Dic_RoomInfo[idx].SpawnPos_Obj[r];
		}
			
		return null;
	}
	
	/// <summary>
	/// v must be below Spawn_Position_Count, the length of every spawn array.
	/// </summary>
	public GameObject GetSpawnIndex(int idx, int v)
	{
		if ( Dic_RoomInfo.ContainsKey(idx) )
			return Dic_RoomInfo[idx].SpawnPos_Obj[v];
		
		return null;
	}
	
	public GameObject GetRoomInfo(int idx)
	{
		if ( Dic_RoomInfo.ContainsKey( idx) ) 
			return Dic_RoomInfo[idx].actor.gameObject;
			
		return null;
	}
	
	///////////////////////////////////////////////////////
	public void OpenDoor( int idx) 
	{
		if ( Dic_RoomInfo.ContainsKey( idx) ) {
			Dic_RoomInfo[idx].actor.ChangeState( eState.OPEN, 0 );
		}
	}
	
	//////////////////////////////////////////////////////////
	//문이 있는 곳으로 카메라를 옮김
	public void MoveCameraToDoor(int idx)
	{
		
		if ( idx > CamObject_List.Count) return;
		
		MoveCamera camera = Camera.main.GetComponent<MoveCamera>();
		if ( null == camera) return;
		
		PlayerActor player = Global.PlayerActor();
		if ( null == player) return;
		
		Vector3 pos = Vector3.zero;
		
		// Door 1 and the last door send the player to the camera limits set in InitCameraPosition;
		// other doors use the room object at idx-1.
		if ( idx == 1) pos = camera.FirstPosition;
		else if ( idx == Room_Count) pos = camera.LastPosition;
		else pos = CamObject_List[idx-1].transform.position;
		
		player.SetMove( pos);
	}
	
	public void OpenAllDoors()
	{
		for( int i=1; i<=Room_Count; ++i) {
		
			OpenDoor(i);
		}
	}
	
	public void CloseAllDoors()
	{
		for( int i=1; i<=Room_Count; ++i) {
		
			CloseDoor(i);
		}
	}
	/////////////////////////////////////////////////////////
	public void CloseDoor( int idx) 
	{
		if ( Dic_RoomInfo.ContainsKey( idx) ) {
		
			Dic_RoomInfo[idx].actor.ChangeState( eState.CLOSE , 500);
		}
	}
	////////////////////////////////////////////////////////
	public void KnockDoor(int idx,  int arg) 
	{
		if ( Dic_RoomInfo.ContainsKey( idx) ) {
		
			Dic_RoomInfo[idx].actor.ChangeState( eState.KNOCK, arg);
		}
	}
	////////////////////////////////////////////////////////
	public bool IsOpened( int idx)
	{
		if ( Dic_RoomInfo.ContainsKey( idx) ) {
		
			// The answer comes from the door animator's "Open" parameter.
			bool b = Dic_RoomInfo[idx].actor.GetAnim().GetBool("Open");
			
			return b;
		}
		
		return false;
	}
	
	public bool IsShowRoom( int idx)
	{
		if ( Dic_RoomInfo.ContainsKey(idx)) {
		
			GameObject door = Dic_RoomInfo[idx].actor.gameObject;
			
			// The pos.z > 0 test in camera space excludes doors behind the camera, since
			// WorldToScreenPoint also yields screen coordinates for them. A door projected to
			// (400, 300) on an 800x600 screen counts only if it is also in front.
			Vector3 pos = Camera.main.transform.InverseTransformPoint(door.transform.position);
			
			Vector3 screenPoint = Camera.main.WorldToScreenPoint( door.transform.position);
			
			if( screenPoint.x > 0f && screenPoint.x < Screen.width && screenPoint.y > 0f && screenPoint.y < Screen.height && pos.z > 0f)
			{
			    return true;
			}
			
			else { 
			     return false;
			     }
		}
		
		return false;
	}
	
	// GetNearDoor counts doors from 1; the list counts from 0.
	public Vector3 GetNearDoorPosition()
	{
		int idx = GetNearDoor( Camera.main.transform.position) - 1;
		
		return CamObject_List[idx].transform.position;
	}
	
	public Vector3 GetNearNextPosition() 
	{
		int idx = GetNearDoor( Camera.main.transform.position) - 1;
		
		// Clamped at the end: for the last room the nearest room itself is returned.
		if ( CamObject_List.Count > (idx+1) )
			return CamObject_List[idx+1].transform.position;
		
		return CamObject_List[idx].transform.position;
	}
	
	public Vector3 GetNearPrePosition() 
	{
		int idx = GetNearDoor( Camera.main.transform.position) - 1;
		
		// Clamped at the start: for the first room the nearest room itself is returned.
		if ( (idx-1) >= 0 )
			return CamObject_List[idx-1].transform.position;
		
		return CamObject_List[idx].transform.position;
	}
	
	public int GetNearDoor( Vector3 pos)
	{
		float 		near = 100000000;
		int 		idx = 0;
		int		ret = 0;
		
		foreach( GameObject obj in CamObject_List) {
		
			// Only the room's z is zeroed; the given position keeps its z, which adds the same z
			// term to every distance and leaves the ordering unchanged.
			Vector3 	diff_pos = obj.transform.position;  diff_pos.z = 0;
			float	mag = (diff_pos - pos).magnitude;
			
			// The strict comparison keeps the earlier room on a tie; an empty list returns 1.
			if ( near > mag ) {
				
				ret = idx;
				near = mag;
			}
			
			idx++;
		}
		
		return ret + 1;
	}
	
	public int GetNearKnockDoor( Vector3 pos)
	{
		float 		near = 10000000;
		int			ret = 0;
		
		for ( int i=1; i<=Room_Count; ++i) {
		
			if ( !Dic_RoomInfo.ContainsKey( i) ) continue;
			
			// Only doors currently in the KNOCK state count; 0 is returned when none is knocking,
			// which matches no door number.
			if ( Dic_RoomInfo[i].actor.GetCurrentState() != eState.KNOCK) continue;
			
			Vector3 	diff_pos = Dic_RoomInfo[i].actor.transform.position;
			float	mag = (diff_pos - pos).magnitude;
			
			if ( near > mag ) {
				
				ret = i;
				near = mag;
			}
		}
		
		return ret;
	}
	
	public Vector3 GetRoadPosition( int idx)
	{
		if ( Dic_RoadInfo.ContainsKey( idx) ) {
		
			return Dic_RoadInfo[idx];
		}
		
		// A door without a road yields Vector3.zero.
		return Vector3.zero;
	}
	
	public Vector3 GetRoadCenterPosition()
	{
		Vector3 first = Dic_RoadInfo[ 1];
		Vector3 last = Dic_RoadInfo[ Room_Count];
		Vector3 center = first;
		
		// Only x is averaged, and y and z come from road 1: road 1 at x=0 and the last road at
		// x=20 give x=10. Roads 1 and Room_Count must both exist.
		center.x = (first.x + last.x) / 2;
		
		return center;
	}
	
	public float GetDoorGab()
	{
		// Spacing is the x distance from door 1 to door 2, so both must be registered.
		return ( Dic_RoomInfo[2].actor.transform.position.x - Dic_RoomInfo[1].actor.transform.position.x);
	}
	
	public Vector3 GetChildPos()
	{
		// Each child spawn point is equally likely; the list must hold at least one point.
		int idx = UnityEngine.Random.Range( 0, Child_Spawn_Pos.Count);
			
		return Child_Spawn_Pos[ idx];
	}
}
