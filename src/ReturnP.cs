/*
 * Turns a purchase-success callback into a pay request. It reads the lobby scene's pending buy
 * type and ID, builds a '#'-separated order string, and passes it to the lobby's toPay. With no
 * lobby scene, it sends a relay message only when isEaster is set.
 */
using System.Linq;
using UnityEngine;

public class ReturnP : MonoBehaviour {
    /// <summary>
    /// Not reset between calls, so a buy type or ID that matches no branch sends the previous
    /// string again, or an empty one on the first call.
    /// </summary>
    private string data = string.Empty;

    public void OnPurchaseSuccessful(string message) {
        SceneLobby sceneLobby = Global.GetLobbyScene();
        if (sceneLobby != null) {
            if (sceneLobby.buytype == 1) {
                DBC_Store_List storeById = DBC_Store_List.GetById(sceneLobby.buyID);
                // Store item 73 skips toPay and goes straight out as a heart purchase.
                if (sceneLobby.buyID == 73) {
                    GameNetSendWrapperManager.Get.SendBuyHeart(sceneLobby.buyID);
                    return;
                }
                // Fields are ID, price times 100, label, count and name; a Price of 6.0 gives
                // "600".
                data = string.Concat(new object[]
                {
                    storeById.ID,
                    "#",
                    storeById.Price * 100.0,
                    "#金币#",
                    storeById.Count01,
                    "#",
                    storeById.Name
                });
            }
            if (sceneLobby.buytype == 2) {
                DBC_Store_List storeById2 = DBC_Store_List.GetById(sceneLobby.buyID);
                data = string.Concat(new object[]
                {
                    storeById2.ID,
                    "#",
                    storeById2.Price * 100.0,
                    "#钻石#",
                    storeById2.Count01,
                    "#",
                    storeById2.Name
                });
            }
            // The gift packs use fixed prices and a count of 1 instead of store data.
            if (sceneLobby.buytype == 5) {
                if (sceneLobby.buyID == 1 || sceneLobby.buyID == 2 || sceneLobby.buyID == 3) {
                    Debug.Log(sceneLobby.buyID);
                    if (sceneLobby.buyID == 1) {
                        data = sceneLobby.buyID + "#" + 2900 + "#新手礼包#" + 1 + "#获得S级维多利亚";
                    }
                    if (sceneLobby.buyID == 2) {
                        data = sceneLobby.buyID + "#" + 2500 + "#小丸子礼包#" + 1 + "#获得超S级宠物小丸子";
                    }
                    if (sceneLobby.buyID == 3) {
                        data = sceneLobby.buyID + "#" + 2500 + "#白龙礼包#" + 1 + "#获得超S级白龙";
                    }
                }
            }
            sceneLobby.toPay(data);
        } else if (GameClearManager.Get.isEaster) {
            GameNetSendWrapperManager.Get.SendRelay();
        }
    }
}
