/*
 * Lobby UI for the weekday stages. UDayofWeekItem is the entry button: once the player's StageList
 * holds at least 5 entries, it picks the world whose SpawnTableType equals today's weekday number,
 * makes it the current act and opens the stage screen. UDayofWeekStage is that screen: SetInfo
 * fills each stage slot from the current act's stage table. Its TweenPosition slides the screen
 * out through OnBackButton, and OnTween hides the object when called while the tween is not
 * playing forward.
 */
using System.Collections.Generic;
using UnityEngine;

public class UDayofWeekItem : MonoBehaviour
{
	public GameObject ForegroundObject;

	private int ActIndex = 0;
	
	SceneLobby SceneLobbyScript;
	
	void Awake()
	{
		Init();	
	}
	
	void OnEnable()
	{
		SetInfo();	
	}
	
	void Update()
	{
		
	}
	
	public void OnSelectActButton()
	{
		if(Global.PlayerInfo.StageList.Count >= 5)
		{
			SelectAct();
		}
	    
	}
	
	public void OnResultCharacterStore(bool result)
	{
	    if (result == true)
	    {
	        SceneLobbyScript.OnCharacterListOpen();
	    }
	}
		
	void Init()
	{
		GameObject SceneLobby = GameObject.Find("SceneLobby");
		if(SceneLobby != null)
		{
			SceneLobbyScript = SceneLobby.GetComponent<SceneLobby>();
		}
	}
	
	void SetInfo()
	{
	    NGUITools.SetActive(ForegroundObject, false);
	}
	
	void SelectAct()
	{
		int week = Global.GetWeekDay();
		// When First yields null, the current act is left unchanged and nothing opens.
		DBC_Attribute_World pDBWorld = DBC_Attribute_World.First(d => d.SpawnTableType == week);
		if(pDBWorld != null)
		{
			ActIndex = pDBWorld.ID;
			Global.PlayerInfo.CurrentAct = ActIndex;
			SceneLobbyScript.OpenDayofWeekStage();
		}
	}
}

public class UDayofWeekStage : MonoBehaviour
{
	public List<UDayofWeekStageItem> StageList = new List<UDayofWeekStageItem>();
	
	SceneLobby SceneLobbyScript;
	
	UILabel DayofWeekStageTitelLabel;
	UISprite CharSprite;
	
	TweenPosition TweenScript;
	
	void Awake()
	{
		Init();
	}
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnEnable()
	{
	}
	
	void Init()
	{		
		UILabel[] labels = gameObject.GetComponentsInChildren<UILabel>(true);
		foreach(UILabel label in labels)
		{
		switch(label.name)
			{
			case "CharChangeLabel":
					label.text = Global.GetUITableString(Type_UIText.WOLRD_BUTTON_02);
				break;
			case "DayofWeekStageTitelLabel":
					DayofWeekStageTitelLabel = label;
				break;
			}
		}
		
		UISprite[] sprites = gameObject.GetComponentsInChildren<UISprite>(true);
		foreach(UISprite sprite in sprites)
		{
		switch(sprite.name)
			{
			case "CharSprite":
					CharSprite = sprite;
				break;
			}
		}	

		GameObject SceneLobby = GameObject.Find("SceneLobby");
		if(SceneLobby != null)
		{
			SceneLobbyScript = SceneLobby.GetComponent<SceneLobby>();
		}		
		
		TweenScript = gameObject.GetComponent<TweenPosition>();
		TweenScript.enabled = false;//reset()시엔 무조건 on되어있어서 끔
	}
	
	public void SetInfo()
	{
		DBC_Attribute_World pDBWorld = DBC_Attribute_World.GetById(Global.PlayerInfo.CurrentAct);
		if(pDBWorld != null)
		{
			// The table name is written and then immediately replaced by the fixed title text, so
			// the fixed text is what shows.
			Global.UISetLabelText(DayofWeekStageTitelLabel, pDBWorld.NameKOR);
		    Global.UISetLabelText(DayofWeekStageTitelLabel, "每日寻宝");
			int clearStage = Global.PlayerInfo.GetDayofweekClearStage(pDBWorld.SpawnTableType);
			for(int i = 0 ; i < StageList.Count; i++)
			{		
				// Slot i shows level i + 1 of the stage table named by the world's SpawnTableType,
				// e.g. slot 0 is Map_Level 1; slots with no matching row keep their old contents.
				int ActIndex = pDBWorld.SpawnTableType;
				int StageLevel = i + 1;
				
				DBC_Attribute_Stage pDBStage = DBC_Attribute_Stage.First(d => (d.StageTableName == ActIndex) && (d.Map_Level == StageLevel));		
				if(pDBStage != null)
				{
				    StageList[i].SetInfo(pDBStage, clearStage);
				}
			}
		}
	}
	
	public void SelectCharacterClass(int selectClass)
	{
		ClientCharacterData charData = Global.PlayerInfo.GetCharacterClass(selectClass);
		if(charData != null)
		{
			Global.UISetSprite(CharSprite,charData.AttributeChar.Icon_Name);	
		}
	}	
	
	public void OnTween()
	{
		if(TweenScript == null)
		{
			return;
		}
		
		// Hiding happens only when the tween is not playing forward, such as after the reverse
		// slide started by OnBackButton.
		if(TweenScript.direction == AnimationOrTween.Direction.Forward)
		{
			return;
		}
		
		if(gameObject != null)
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
	
	public bool IsTweenPlay()
	{
		if(TweenScript == null)
		{
			return false;
		}
		
		// An enabled TweenPosition counts as playing; Init disables it, so a fresh screen reports
		// false.
		if(TweenScript.enabled == true)
		{
			return true;
		}
		
		return false;
	}	
	

	public void OnBackButton()
	{
		SceneLobby pScene = Global.GetLobbyScene();
		if(pScene != null)
		{									
			// Restores the act saved in PrevAct before returning to the rune screen, then slides
			// this screen back out.
			Global.PlayerInfo.CurrentAct = Global.PlayerInfo.PrevAct;
			pScene.OpenRuneHold();	
			
			TweenPosition tweenPos = gameObject.GetComponent<TweenPosition>();
			if(tweenPos != null)
			{
				tweenPos.PlayReverse();
			}
		}
	}
}
