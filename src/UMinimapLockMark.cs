/*
 * Keeps the lock-mark sprites, keyed by the digit after "Mark_" in each child's name, and
 * SetEnableDoor hides the mark for a given door.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UMinimapLockMark : MonoBehaviour {

	Dictionary<int,UISprite> mark_list	= new Dictionary<int, UISprite>();
	// Use this for initialization
	void Start () {
		Init();
	}

	void Init()
	{
		UISprite[] marks = GetComponentsInChildren<UISprite>();
		foreach(UISprite mark in marks)
		{
			// Only one character is read, so Mark_1 and Mark_12 both map to 1 and the first one
			// found is kept; a non-digit makes Convert throw.
			string number_str = mark.gameObject.name.Substring("Mark_".Length, 1);

			int number = Convert.ToInt32(number_str);

			if(mark_list.ContainsKey(number) == false)
			{
				mark_list.Add(number, mark);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void SetEnableDoor(int num)
	{
		// Init runs here as well, for calls that arrive before Start has filled the list.
		if(mark_list.Count == 0)
		{
			Init();
		}

		if(mark_list.ContainsKey(num) == true)
		{
			mark_list[num].enabled = false;
		}
	}
}
