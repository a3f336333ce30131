/*
 * Plays the player's own rank panel. init restarts the position and rotation tweens on both
 * entries and hides the up and down markers, and onShowUpDown shows them again. onBtnOk sends the
 * stored clear results to the scene, as a mission result or a special result, then hides this
 * panel.
 */
using UnityEngine;

public class URankSelfPanel : MonoBehaviour {

	public GameObject obMy;
	public GameObject obOther;
	public GameObject obUp;
	public GameObject obDown;

	void Start () {
	}

	public void init() {
		TweenPosition tp;
		tp = obMy.GetComponent<TweenPosition>();
		// Resetting before PlayForward makes each init replay from the start instead of resuming
		// from the finished state.
		tp.ResetToBeginning();
		tp.PlayForward();
		tp = obOther.GetComponent<TweenPosition>();
		tp.ResetToBeginning();
		tp.PlayForward();
		
		TweenRotation tr;
		tr = obMy.GetComponent<TweenRotation>();
		tr.ResetToBeginning();
		tr.PlayForward();
		tr = obOther.GetComponent<TweenRotation>();
		tr.ResetToBeginning();
		tr.PlayForward();

		Global.SetUIActive(obUp, false);
		Global.SetUIActive(obDown, false);
	}

	void Update () {
	
	}

	public void onBtnOk() {
		SceneGame scene = Global.GetSceneGame();
		// A null special manager means a normal mission, which also passes the success flag.
		if(GameStageManager.Get.SpecialMng == null) {
			scene.OnMissionResult(GameClearManager.Get.bGameSuccess, 
			                     GameClearManager.Get.ScoreAdd, 
			                     GameClearManager.Get.GoldAdd);
		} else {
			scene.OnSpecialResult(GameClearManager.Get.ScoreAdd, 
			                      GameClearManager.Get.GoldAdd);
		}
		// The panel hides only after the result has been handed to the scene.
		scene.HideRankSelf();
	}
	public void onShowUpDown() {
		Global.SetUIActive(obUp, true);
		Global.SetUIActive(obDown, true);
	}
}
