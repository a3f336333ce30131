using UnityEngine;

public class UPauseDlg : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnContinue()
    {
        // The time scale must go back to 1 before leaving; otherwise a paused game would stay
        // frozen.
        Time.timeScale = 1f;
        NGUITools.SetActive(this.gameObject, false);
    }

    public void OnExit()
    {
        Time.timeScale = 1f;
        GameFrameManager.Get.ChangeFrame(eFrame.FRAME_LOBBY, eScene.SCENE_LOAD);
    }
}
