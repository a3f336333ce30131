/*
 * Shows a panel for claimed rewards. Init sets the title background and fills up to itemobj.Length
 * slots, each with a count label and an icon per reward. onclose hides the panel and then calls
 * SendTask on the network wrapper.
 */
using UnityEngine;

public class UTaskLingquOK : MonoBehaviour {

	public GameObject titilebg;
	public GameObject[] itemobj;
	public UISprite[] icon;
	public UILabel[] num;
	void Awake(){

	}

	void Start () {
	
	}

	void OnEnable(){
	}
	
	void Update () {
	
	}

	/// <summary>
	/// type 0 hides the title background and any other value shows it. award is split on ';' into
	/// entries, and each entry is split on ',' into kind, record id and count. So k,1001,5 labels
	/// its slot x5 and reads record 1001 for the icon. An entry with fewer than three fields, or
	/// with a kind or id that is not an integer, throws.
	/// </summary>
	public void Init(int type, string award){

		if (type == 0) {
			NGUITools.SetActive (titilebg, false);
		} else {
			NGUITools.SetActive (titilebg, true);
		}
		string[] itemArr = award.Split (';');
		// A single reward shows only in the middle slot 1, with slots 0 and 2 hidden. Several
		// rewards fill slots from 0 up and hide the rest, and more than itemobj holds runs past
		// the array.
		if (itemArr.Length == 1) {
			NGUITools.SetActive (itemobj [0], false);
			NGUITools.SetActive (itemobj [2], false);
			// An empty award still splits into one empty entry and so takes this branch.
			string[] _item = itemArr [0].Split (',');

			num [1].text = "x" + _item [2];
			// Here Gold and Crystal take their icon from the item table, while the loop below uses
			// fixed sprite names for them. A kind that matches no case leaves the icon unchanged.
			switch (int.Parse(_item[0])) {
			case (int)Type_Item.Weapon:
				DBC_Item _itemDBC = DBC_Item.GetById (int.Parse (_item [1]));
				icon [1].spriteName = _itemDBC.Icon;
				break;            
			case (int)Type_Item.Artifact:
				DBC_Attribute_Artifact attribute_Artifact = DBC_Attribute_Artifact.GetById (int.Parse (_item [1]));
				icon [1].spriteName = attribute_Artifact.Icon;
				break;   
			case (int)Type_Item.Gold:
				DBC_Item _itemDBC1 = DBC_Item.GetById (int.Parse (_item [1]));
				icon [1].spriteName = _itemDBC1.Icon;
				break;
			case (int)Type_Item.Crystal:
				DBC_Item _itemDBC2 = DBC_Item.GetById (int.Parse (_item [1]));
				icon [1].spriteName = _itemDBC2.Icon;
				break;
			}
		} else {
			for (int i = 0; i < itemArr.Length; i ++) {
				NGUITools.SetActive (itemobj [i], true);
				string[] _item = itemArr [i].Split (',');
				num [i].text = "x" + _item [2];
				switch (int.Parse(_item[0])) {
				case (int)Type_Item.Weapon:
					DBC_Item _itemDBC = DBC_Item.GetById (int.Parse (_item [1]));
					icon [i].spriteName = _itemDBC.Icon;
					break;            
				case (int)Type_Item.Artifact:
					DBC_Attribute_Artifact attribute_Artifact = DBC_Attribute_Artifact.GetById (int.Parse (_item [1]));
					icon [i].spriteName = attribute_Artifact.Icon;
					break;   
				case (int)Type_Item.Gold:
					icon [i].spriteName = "Game_Coin";
					break;
				case (int)Type_Item.Crystal:
					icon [i].spriteName = "Icon_Reward_Crystal";
					break;
				}
			}
			for (int i = itemArr.Length; i < itemobj.Length; i ++) {
				NGUITools.SetActive (itemobj [i], false);
			}
		}
	}

	public void onclose(){
		NGUITools.SetActive (gameObject, false);
		GameNetSendWrapperManager.Get.SendTask ();
	}
}
