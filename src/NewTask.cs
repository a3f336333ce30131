using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The new player's guide: a hand that points at the next button. Each guide (NT_ID_) runs its
/// steps once; the NT_IDSV_ keys save that a guide was done, NT_IDLEVEL_ the story level it
/// belongs to.
/// </summary>
public class NewTask : MonoBehaviour
{
    public const int NTCK_OK = 1;
    public const int NTCK_NO = 0;

    public const int NT_ID_RENAME = 1;
    public const int NT_ID_ROLE_UPLEVEL = 2;
    public const int NT_ID_WEAPON_REFINE = 3;
    /// <summary>Guides above this id point at the stage to play next (this plus the cleared stages).</summary>
    public const int NT_TYPEHEAD_BEFSCENES = 100;

    public const string NT_ID_RENAME_SV = "NT_ID_RENAME_SV";
    public const string NT_IDSV_ROLE_UPLEVEL = "NT_IDSV_ROLE_UPLEVEL";
    public const string NT_IDSV_WEAPON_REFINE = "NT_IDSV_WEAPON_REFINE";

    public const int NT_IDLEVEL_ROLE_UPLEVEL = 3;
    public const int NT_IDLEVEL_WEAPON_REFINE = 4;
    public const int NT_IDINDEX_WEAPON_REFINE = 1;

    /// <summary>The weapon panel's slot the weapon guide points at, when that panel is open.</summary>
    public static GameObject weapon_panel;

    public GameObject Hand;

    Dictionary<int, int> OpenSteps = new Dictionary<int, int>();

    static NewTask _instance = null;
    public static NewTask Get
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = GameObject.Find("NewTask");
                _instance = go != null ? go.GetComponent<NewTask>() : new GameObject("NewTask").AddComponent<NewTask>();
            }
            return _instance;
        }
    }

    /// <summary>Starts a guide at its first step, unless it runs already.</summary>
    public void openNewTask(int id)
    {
        if (!OpenSteps.ContainsKey(id))
            OpenSteps[id] = 0;
    }

    public void clearNewTask(int id)
    {
        OpenSteps.Remove(id);
        SetNewHandHide();
    }

    public void setNewTask(int id, int step, GameObject target)
    {
        OpenSteps[id] = step;
        if (target != null)
            SetNewHandSprite(id, step, target, target.transform.position);
    }

    /// <summary>Ends a guide's step: the guide moves on to the next one.</summary>
    public void closeNewTask(int id, int step)
    {
        int current;
        if (OpenSteps.TryGetValue(id, out current) && current == step)
            OpenSteps[id] = step + 1;
        SetNewHandHide();
    }

    /// <summary>NTCK_OK when the guide runs and stands at that step.</summary>
    public int checkNewTask(int id, int step)
    {
        int current;
        return OpenSteps.TryGetValue(id, out current) && current == step ? NTCK_OK : NTCK_NO;
    }

    /// <summary>Shows the hand over target (it goes along with it), at a world position.</summary>
    public void SetNewHandSprite(int id, int step, GameObject target, Vector3 position)
    {
        OpenSteps[id] = step;
        if (Hand == null)
            return;
        if (target != null)
            Hand.transform.parent = target.transform;
        Hand.transform.position = position;
        NGUITools.SetActive(Hand, true);
    }

    public void SetNewHandHide()
    {
        NGUITools.SetActive(Hand, false);
    }
}
