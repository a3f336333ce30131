using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The special gauge (UIGameRoot child "SpecialGauge"): filled a point at a time by special balls,
/// or at once by the SpecialPointFull item. Points are its marks, shown as they fill. Full, it
/// starts the player's special skill (PlayerActor.OnSpecialMode) and empties when that is over.
/// </summary>
public class USpecialGauge : MonoBehaviour
{
	public List<GameObject> Points = new List<GameObject>();

	/// <summary>The points of a gauge without marks.</summary>
	public int Max_Count = 5;

	/// <summary>Shown while the gauge is full.</summary>
	public GameObject Full_Effect = null;

	int Fill_Count = 0;

	void Awake()
	{
		Empty();
	}

	void Update()
	{
		PlayerActor player = Global.PlayerActor();
		if (IsFull() && (null == player || false == player.IsSpecialMode()))
			Empty();
	}

	void Empty()
	{
		Fill_Count = 0;
		foreach (GameObject point in Points)
		{
			NGUITools.SetActive(point, false);
		}
		NGUITools.SetActive(Full_Effect, false);
	}

	int GetMaxCount()
	{
		return Points.Count > 0 ? Points.Count : Max_Count;
	}

	bool IsFull()
	{
		return Fill_Count >= GetMaxCount();
	}

	/// <summary>One point more, up to full.</summary>
	public void IncreaseGauge()
	{
		if (IsFull())
			return;

		if (Fill_Count < Points.Count)
			NGUITools.SetActive(Points[Fill_Count], true);
		Fill_Count++;

		if (false == IsFull())
			return;
		NGUITools.SetActive(Full_Effect, true);
		PlayerActor player = Global.PlayerActor();
		if (null != player)
			player.OnSpecialMode();
	}

	/// <summary>The SpecialPointFull item: fills the gauge.</summary>
	public void OnStartItem()
	{
		while (false == IsFull())
		{
			IncreaseGauge();
		}
	}

	/// <summary>The mark the next point fills, where a special ball flies to; null when full or without marks.</summary>
	public GameObject GetEmpty()
	{
		if (Fill_Count < Points.Count)
			return Points[Fill_Count];
		return null;
	}
}
