/*
 * Starts the opening scene's animations: OpenningStart sets the player's Animator "State" to 8 and
 * each listed monster's to 18, at normal speed, skipping any object without an Animator.
 */
using UnityEngine;
using System.Collections.Generic;

public class OpennigManager : MonoBehaviour {
    public GameObject PlayerObject = null;
    public List<GameObject> Monster_List = new List<GameObject>();

    void Start()
    {

    }
    void Update()
    {

    }

    public void OpenningStart()
    {
        Animator animator = PlayerObject.GetComponent<Animator>();  
        if( null != animator )
        {
            animator.speed = 1.0f;
            animator.SetInteger("State", 8);
        }

        foreach( GameObject obj in Monster_List )
        {
            animator = obj.GetComponent<Animator>();
            if( null != animator )
            {
                animator.speed = 1.0f;
                animator.SetInteger("State", 18);
            }
        }
    }
}
