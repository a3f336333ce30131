using UnityEngine;
using Protocol;

public class UContinue : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}


    public void Contine()
    {
        NGUITools.SetActive(this.gameObject, false);

        // The old actor is destroyed and the reference cleared before InstanceCharacter builds the
        // replacement.
        Destroy(Global.AttributeInfo.player.gameObject);
        Global.AttributeInfo.Selected_Character_Attribute = DBC_Attribute_Char.GetById(1101);
        Global.AttributeInfo.player = null;
        Global.AttributeInfo.InstanceCharacter(false);
        Global.PlayerActor().CalcRate();
        //게이지 갱신
        Global.AttributeInfo.UpdateHP();
        // The continue prompt runs with time paused, so normal speed is restored on both exits.
        Time.timeScale = 1.0f;
        // The countdown runs before play resumes.
        Global.GetSceneGame().StartCount();

    }

    public void EndGame()
    {
        GameStageManager.Get.StopBGM();

        if (null != GameStageManager.Get.WaveMng)
        {
            GameStageManager.Get.WaveMng.GameOver();
        }

        GameStageManager.Get.gameOver = true;

        NGUITools.SetActive(this.gameObject, false);
        
        Time.timeScale = 1.0f;

        // The result screen is delayed 2 s in real time, after the time scale is restored.
        Invoke("GameResultUI", 2.0f);    
    }

    void GameResultUI()
    {
        // Giving up ends the stage as a failure, with what was gained so far (its result goes to
        // the server, then shows).
        GameClearManager.Get.StageEnd(false);
    }
    
	// Update is called once per frame
	void Update () {
	
	}
}
