/*
 * Copies Highlight_Effect to the given object's world position, then parents it so it follows that
 * object, and destroys the copy after 3 seconds.
 */
using UnityEngine;

public class UHighlightEvent : MonoBehaviour {

    public GameObject Highlight_Effect;

    public void OnStartEvent(GameObject parent_obj)
    {
        GameObject obj = Instantiate(Highlight_Effect) as GameObject;
        obj.transform.position = parent_obj.transform.position;
        obj.transform.parent = parent_obj.transform;
        Destroy(obj, 3.0f);        
    }
}
