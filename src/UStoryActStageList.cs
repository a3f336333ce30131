using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Story act panel: the act's name, the selected character, and its stage map, one UStageMapItem
/// a stage (item i is the stage with Map_Level i + 1). It slides with a TweenPosition.
/// </summary>
public class UStoryActStageList : MonoBehaviour
{
	// Stage items on the map, each with a UStageMapItem.
	public List<GameObject> StageItemList = new List<GameObject>();

	// Highlight shown at the start tutorial's story step.
	public GameObject StartTutorial;

	UILabel StoryActTitleLabel;
	UISprite CharSprite;

	TweenPosition TweenScript;
	bool bInit = false;

	void Awake()
	{
		Init();
	}

	void Init()
	{
		if(bInit)
			return;
		bInit = true;

		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		for(int i = 0; i < labels.Length; i++)
		{
			switch(labels[i].name)
			{
			case "CharChangeLabel":
				labels[i].text = Global.GetUITableString(Type_UIText.WOLRD_BUTTON_02);
				break;
			case "StoryActTitleLabel":
				StoryActTitleLabel = labels[i];
				break;
			}
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for(int i = 0; i < sprites.Length; i++)
		{
			if(sprites[i].name == "CharSprite")
				CharSprite = sprites[i];
		}

		TweenScript = GetComponent<TweenPosition>();
		// Off until SceneLobby plays it, so IsTweenPlay is false at entry.
		if(TweenScript != null)
			TweenScript.enabled = false;

		NGUITools.SetActive(StartTutorial, false);
	}

	// Fills the map for Global.PlayerInfo.CurrentAct.
	public void SetInfo()
	{
		Init();

		DBC_Attribute_World world = DBC_Attribute_World.GetById(Global.PlayerInfo.CurrentAct);
		if(world != null)
			Global.UISetLabelText(StoryActTitleLabel, world.NameKOR);

		RefreshAll();
		SetCharInfo();
	}

	// Each item reads its stage and the act's cleared count again.
	public void RefreshAll()
	{
		int act = Global.PlayerInfo.CurrentAct;
		int clearStage = Global.PlayerInfo.GetClearStage(act);

		for(int i = 0; i < StageItemList.Count; i++)
		{
			if(StageItemList[i] == null)
				continue;

			UStageMapItem item = StageItemList[i].GetComponent<UStageMapItem>();
			if(item == null)
				continue;

			int mapLevel = i + 1;
			DBC_Attribute_Stage stage = Global.PlayerInfo.StoryStageList.Find(d => d.WorldID == act && d.Map_Level == mapLevel);
			item.SetInfo(stage, clearStage);
		}
	}

	// Icon of the equipped character.
	public void SetCharInfo()
	{
		Init();
		ClientCharacterData charData = Global.PlayerInfo.GetCurrentCharacter();
		if(charData != null && charData.AttributeChar != null)
			Global.UISetSprite(CharSprite, charData.AttributeChar.Icon_Name);
	}

	public void SetStartTutorial(bool active)
	{
		if(GameStartTutorial.Get != null && GameStartTutorial.Get.IsTutorial())
			NGUITools.SetActive(StartTutorial, active);
	}

	// TweenPosition onFinished: hidden after the reverse (closing) play only.
	public void OnTween()
	{
		if(TweenScript == null)
			return;

		if(TweenScript.direction == AnimationOrTween.Direction.Forward)
			return;

		NGUITools.SetActive(gameObject, false);
	}

	public bool IsTweenPlay()
	{
		return TweenScript != null && TweenScript.enabled;
	}
}
