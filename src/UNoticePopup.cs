/*
 * Base for notice popups; IsShowNotice returns false unless a subclass overrides it.
 */
using UnityEngine;

public class UNoticePopup : MonoBehaviour {
    public virtual bool  IsShowNotice()
    {
        return false;
    }
}
