using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

/// <summary>
/// Spawns effects (and pickups) by name from a particle pool and gives them back. An effect not
/// pooled yet is loaded from Resources "Particles/&lt;name&gt;" the first time.
/// </summary>
public class GameParticleManager : MonoBehaviour
{
	/// <summary>Resources "Pool/&lt;name&gt;": a SpawnPool preloaded with effects. Unset, the manager pools on its own.</summary>
	public string EditorPoolName = null;

	SpawnPool Pool = null;

	// Effect prefabs by the name they are asked for.
	Dictionary<string, Transform> Effect_Prefabs = new Dictionary<string, Transform>();

	private static GameParticleManager _instance = null;
	public static GameParticleManager Get
	{
		get
		{
			if (null == _instance)
			{
				_instance = FindObjectOfType(typeof(GameParticleManager)) as GameParticleManager;
				if (null == _instance)
				{
					GameObject manager = new GameObject("GameParticleManager");

					_instance = manager.AddComponent(typeof(GameParticleManager)) as GameParticleManager;
				}
			}

			return _instance;
		}
	}

	/// <summary>The pool is taken when first needed, so a name set after Awake is still read.</summary>
	void InstantiatePool()
	{
		if (null != Pool)
			return;

		if (false == string.IsNullOrEmpty(EditorPoolName))
		{
			GameObject go_pool = Global.LoadResourceInstance("Pool/" + EditorPoolName);
			if (null != go_pool)
				Pool = go_pool.GetComponent<SpawnPool>();
		}

		if (null == Pool)
			Pool = GetComponent<SpawnPool>();
		if (null == Pool)
			Pool = gameObject.AddComponent<SpawnPool>();
	}

	public GameObject Spawner(string name, Vector3 pos)
	{
		return Spawner(name, pos, Quaternion.identity);
	}

	/// <summary>
	/// The effect of that name at pos; null for an empty name. A plain effect (no script of its own)
	/// gets a ParticleAutoDestruct, which gives it back when it is done.
	/// </summary>
	public GameObject Spawner(string name, Vector3 pos, Quaternion rotation)
	{
		if (string.IsNullOrEmpty(name))
			return null;

		InstantiatePool();

		Transform prefab = null;
		if (false == Effect_Prefabs.TryGetValue(name, out prefab))
		{
			if (Pool.prefabs.ContainsKey(name))
			{
				prefab = Pool.prefabs[name];
			}
			else
			{
				GameObject goPrefabRes = Global.LoadResource("Particles/" + name);
				if (null != goPrefabRes)
					prefab = goPrefabRes.transform;
			}

			if (null == prefab)
			{
				Debug.LogError("Particle Not Exist: " + name);
				return null;
			}
			Effect_Prefabs.Add(name, prefab);
		}

		Transform effect = Pool.Spawn(prefab, pos, rotation);
		if (null == effect)
			return null;

		if (null == effect.GetComponent<MonoBehaviour>())
			effect.gameObject.AddComponent<ParticleAutoDestruct>();

		return effect.gameObject;
	}

	/// <summary>Gives a spawned effect back to the pool; anything else is only hidden.</summary>
	public void Despawner(GameObject obj)
	{
		if (null == obj)
			return;

		if (null != Pool && Pool.IsSpawned(obj.transform))
			Pool.Despawn(obj.transform);
		else
			obj.SetActive(false);
	}
}
