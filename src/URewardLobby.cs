/*
 * Handles the lobby reward panel's buttons. A plain click hides the reward panel and closes the
 * current popup. The equip button does the same, forwards the equip action and closes the
 * weapon-refine task. It opens the rune hold at the weapon-refine tutorial level when that
 * tutorial's flag isn't saved.
 */
using UnityEngine;

public class URewardLobby : MonoBehaviour {

	void OnClick () { 
		SceneLobby scenelobby = Global.GetLobbyScene();
		if(null != scenelobby)
			Global.SetUIActive(scenelobby.RewardPanel, false);

		PopupManager.Get.OnClose();
	}

	public void OnEquipClick () {
		
		//결과 처리
		SceneLobby scenelobby = Global.GetLobbyScene();
		if(null != scenelobby)
		{
			// The equip action is forwarded only when a lobby scene exists; the popup closes in
			// either case.
			Global.SetUIActive(scenelobby.RewardPanel, false);
			Global.Reward.OnEquipClick();
		}
		PopupManager.Get.OnClose();

		//튜토리얼 용으로 닫기
		NewTask newTask = Global.GetNewTask();
		newTask.closeNewTask(NewTask.NT_ID_WEAPON_REFINE, 0);
		
		// 1-4 클련 끝나고, OnTutorNext_1 전 
		bool nextTutorial = false;
		SceneLobby scene = Global.GetLobbyScene();
		if (scene != null) {
			// The stage index is shifted by one: a current stage of 3 is compared as level 4.
			int curLevel = Global.getCurStage() + 1;
			Debug.Log("curLevel==========="+curLevel);
			
			bool isWeaponRefine = GameDataSerializeManager.GetBool(NewTask.NT_IDSV_WEAPON_REFINE, false);
			if(nextTutorial || curLevel == NewTask.NT_IDLEVEL_WEAPON_REFINE && !isWeaponRefine)
				scene.OpenRuneHold();
		}
	}
}
