/*
 * Pools GameObjects cloned from one prefab under one parent. Init pre-builds poolCount hidden
 * copies, AllocItem hands out the oldest idle copy or builds a new one when none is idle, and
 * FreeItem hides a copy and puts it back.
 */
using UnityEngine;
using System.Collections.Generic;

public class UObjectPool
{
	private GameObject ParentObject = null;
	private GameObject PrefebObject = null;

    /// <summary>
    /// Holds only idle items; handed-out items are not tracked, so DeactiveAll and ReallocItem
    /// reach idle ones only.
    /// </summary>
    private List<GameObject> ListUnused = new List<GameObject>();
	
	public void Init(GameObject parent, GameObject prefeb, int poolCount)
	{
		ParentObject = parent;
		PrefebObject = prefeb;

		for (int i = 0; i < poolCount; ++i)
		{
			FreeItem(CreateItem());
		}
	}
	
	private GameObject CreateItem()
	{
		GameObject go = NGUITools.AddChild(ParentObject, PrefebObject);
		
		//创建后要显示，以检测Awake()等操作
		NGUITools.SetActive(go, true);
		return go;
	}

    // 分配一个item
	public GameObject AllocItem()
	{
		GameObject item = null;
		
		if (ListUnused.Count == 0)
		{
			item = this.CreateItem();
		}
		else
		{
			item = ListUnused[0];
			ListUnused.RemoveAt(0);
			//显示
			NGUITools.SetActive(item, true);
		}
		
		return item;
	}

    // 回收item
	public void FreeItem(GameObject itemObj)
	{
		if (null == itemObj)
		{
			return;
		}
		
		//隐藏
		NGUITools.SetActive(itemObj, false);
		ListUnused.Add(itemObj);
	}
	
	public void DeactiveAll()
	{
		foreach (GameObject g in ListUnused)
		{
			NGUITools.SetActive(g, false);
		}
	}

    // 重新申请该Item
	public void ReallocItem(GameObject itemObj)
	{
		// Does nothing when the object is not in the idle list.
		for (int i = 0; i < ListUnused.Count; ++i)
		{
			if (itemObj == ListUnused[i])
			{
				NGUITools.SetActive(itemObj, true);
				ListUnused.RemoveAt(i);
				break;
			}
		}
	}
}
