/*
 * Fills a child label from the UI text table when the object wakes, and spins an optional effect
 * sprite every frame. Init searches all children, including inactive ones, for labels named
 * "NameLabel".
 */
using UnityEngine;

public class UDesignTablePatch : MonoBehaviour {

    public GameObject EffctSprite;
    private float RotateSpeed = 360;

	 void Awake() { Init(); }
	 void Start() { }
     void Update()
     {
         if (null == EffctSprite)
         {
             return;
         }

         // With RotateSpeed 360 divided by 10, this turns 36 degrees per second, clockwise seen
         // from the camera.
         EffctSprite.gameObject.transform.Rotate(0, 0, -RotateSpeed * (Time.deltaTime/10));
     }
     void Init()
     {
         UILabel[] labels = GetComponentsInChildren<UILabel>(true);
         for (int i = 0; i < labels.Length; i++)
         {
             switch (labels[i].name)
             {
                 case "NameLabel":
                     {
                         labels[i].text = Global.GetUITableString(Type_UIText.UI_TEXT_19);
                         break;
                     }
             }
         }                  
     }

}
