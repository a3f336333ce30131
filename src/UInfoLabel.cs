/*
 * When its tween finishes, takes this label out of SceneGame's Infomation_Labels list if that
 * scene object exists, then returns it to the game item pool.
 */
using UnityEngine;

public class UInfoLabel : MonoBehaviour {

    public void TweenEnd()
    {
        GameObject Scene = GameObject.Find("SceneGame");
        if (null != Scene)
        {
            SceneGame game = Scene.GetComponent<SceneGame>();
            if (null != game)
            {
                game.Infomation_Labels.Remove(gameObject);
            }
        }
        GamePoolManager.Get.GameItemPool.Despawn(transform);
    }
}
