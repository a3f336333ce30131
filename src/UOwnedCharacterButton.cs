/*
 * Button for one owned character: SetInfo sets its icon and shows the select sprite when it is the
 * player's current character. A tap sends a select request only for a different character.
 */
using UnityEngine;

public class UOwnedCharacterButton : MonoBehaviour {

    public GameObject SelectSpriteObject; 
    public UISprite CharSprite;

    ClientCharacterData CharData=null;
    // Use this for initialization
    void Start () {
        Init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetInfo(ClientCharacterData charData)
    {
        CharData = charData;
        if (CharData == null)
        {
            // With null data, the icon and highlight keep their earlier state.
            return;
        }
        Global.UISetSprite(CharSprite, CharData.AttributeChar.Icon_Name2);
        SetSelect();
    }

    public void SetSelect()
    {
        // Compares AttributeChar ids and reads CharData, so SetInfo with non-null data has to come
        // before Start calls this through Init.
        if (Global.PlayerInfo.GetCurrentCharacter().AttributeChar.ID == CharData.AttributeChar.ID)
        {
            NGUITools.SetActive(SelectSpriteObject, true);
        }
        else
        {
            NGUITools.SetActive(SelectSpriteObject, false);
        }
    }

    public void OnSelectCharacter()
    {
        if (Global.PlayerInfo.GetCurrentCharacter().ServerCharData.ID != CharData.ServerCharData.ID)
        {
            GameNetSendWrapperManager.Get.SendSelectCharacter(CharData.AttributeChar.ID);
        }
    }

    void Init()
    {
        NGUITools.SetActive(SelectSpriteObject, false);
        SetSelect();
    }
}
