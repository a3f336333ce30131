using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The stage's player (Global.AttributeInfo): the selected character, pet, weapon and store items,
/// the player's HP, and its actor once InstanceCharacter has made it.
/// </summary>
public class GameAttributeInfo
{
	public PlayerActor player = null;

	public DBC_Attribute_Char Selected_Character_Attribute = null;
	public DBC_Attribute_Pet Selected_Pet_Attribute = null;
	public DBC_Attribute_Weapon Player_Weapon = null;

	/// <summary>The store items the player took into the stage (ID 3 is the fence).</summary>
	public List<EquipItemAttribute> EquipStoreItems = new List<EquipItemAttribute>();

	/// <summary>The friend saved to help on the stage; its helper comes with the Friend Call item (store item 1).</summary>
	public ClientFriendData Help_Friend = null;

	public int HP = 0;
	public int MaxHP = 0;

	// Hearts already given their count; UHeart.Init adds its sliders again on each call.
	List<UHeart> Init_Hearts = new List<UHeart>();

	/// <summary>The stage's start as the server took it: the store items taken in and the friend who helps.</summary>
	public void SetStart(List<int> store_items, ClientFriendData help_friend)
	{
		EquipStoreItems = store_items.ConvertAll(id => new EquipItemAttribute(DBC_Attribute_StoreItem.GetById(id)));
		Help_Friend = help_friend;
	}

	/// <summary>Heals (or hurts, if negative) the player within 0..MaxHP and shows it.</summary>
	public void SetHPPlus(int value)
	{
		HP = Mathf.Clamp(HP + value, 0, MaxHP);
		UpdateHP();
	}

	/// <summary>
	/// Makes the player of Selected_Character_Attribute from "Prefabs/Player/&lt;class Name_Ref&gt;"
	/// at the camera's "PlayerStartPosition", with its sounds in the sound pool, full HP and its
	/// skills ready (PlayerSkill.Init).
	/// relay: the character comes in as a relay (the next of a party stage), not as the stage's
	/// first player or a continue.
	/// </summary>
	public void InstanceCharacter(bool relay = true)
	{
		DBC_Attribute_Char attribute = Selected_Character_Attribute;

		GameSoundManager.Get.InitPlayerSound(attribute);
		string prefab_name = attribute.Name;
		DBC_Type_Class class_type = DBC_Type_Class.GetById(attribute.Class);
		if (null != class_type)
			prefab_name = class_type.Name_Ref;

		GameObject obj = Global.LoadResourceInstance("Prefabs/Player/" + prefab_name);
		if (null == obj)
			return;

		// A prefab without its actor (missing art) gets the one of its class.
		PlayerActor actor = obj.GetComponent<PlayerActor>();
		if (null == actor)
		{
			if (attribute.Class == (int)Type_Class.Special)
				actor = obj.AddComponent<PlayerZaha>();
			else
				actor = obj.AddComponent<PlayerActor>();
		}

		if (null != Camera.main)
		{
			GameObject start = Global.GetChild(Camera.main.gameObject, "PlayerStartPosition");
			if (null != start)
				obj.transform.position = start.transform.position;
		}

		// a relay's character takes the place of the one that fell
		if (relay && null != player)
			Object.Destroy(player.gameObject);
		player = actor;
		player.Is_Relay_Player = relay;

		MaxHP = attribute.MaxHP;
		HP = MaxHP;

		PlayerSkill skill = obj.GetComponent<PlayerSkill>();
		if (null == skill)
			skill = obj.AddComponent<PlayerSkill>();
		skill.Init();
	}

	/// <summary>Shows HP / MaxHP on the hearts and the portrait gauges of the UI.</summary>
	public void UpdateHP()
	{
		float rate = MaxHP > 0 ? (float)HP / MaxHP : 0.0f;

		GameObject root = GameObject.Find("UIGameRoot");
		if (null == root)
			return;

		foreach (UHeart heart in root.GetComponentsInChildren<UHeart>())
		{
			if (false == Init_Hearts.Contains(heart))
			{
				Init_Hearts.RemoveAll(h => h == null);
				Init_Hearts.Add(heart);
				heart.Init(heart.GetComponentsInChildren<UISlider>().Length);
			}
			heart.SetValue(rate);
		}

		foreach (UCharacterPoint point in root.GetComponentsInChildren<UCharacterPoint>())
		{
			point.UpdateGauge(rate);
		}
	}
}
