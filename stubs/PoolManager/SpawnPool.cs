// Stand-in for PoolManager's SpawnPool (PathologicalGames, an asset-store plug-in): a component
// that keeps instances of its prefabs, one PrefabPool a prefab, and reuses them: Spawn activates
// a parked instance (or makes one), Despawn deactivates it and parks it under group.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames {
	public class SpawnPool : MonoBehaviour {
		public string poolName = "";
		/// <summary>The pools set in the scene (the inspector's list), made when the SpawnPool wakes.</summary>
		public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();

		private Transform mGroup;
		private Dictionary<string, PrefabPool> mPrefabPools = new Dictionary<string, PrefabPool>();
		private Dictionary<string, Transform> mPrefabs = new Dictionary<string, Transform>();

		/// <summary>Where instances are parked (and spawned); the pool's own transform unless set.</summary>
		public Transform group {
			get { return mGroup != null ? mGroup : transform; }
			set { mGroup = value; }
		}

		/// <summary>The PrefabPools by prefab name.</summary>
		public Dictionary<string, PrefabPool> prefabPools { get { return mPrefabPools; } }

		/// <summary>The prefabs by name.</summary>
		public Dictionary<string, Transform> prefabs { get { return mPrefabs; } }

		/// <summary>A copy made by Instantiate starts with no pools of its own; Awake makes them from the options.</summary>
		internal override void Reset(GameObject go) {
			base.Reset(go);
			mGroup = null;
			mPrefabPools = new Dictionary<string, PrefabPool>();
			mPrefabs = new Dictionary<string, Transform>();
		}

		void Awake() {
			foreach (PrefabPool options in _perPrefabPoolOptions) {
				if (options != null && options.prefab != null && !mPrefabPools.ContainsKey(options.prefabName))
					CreatePrefabPool(new PrefabPool(options.prefab));
			}
		}

		/// <summary>Adds a pool for its prefab, unless one of that name is there.</summary>
		public void CreatePrefabPool(PrefabPool prefabPool) {
			if (prefabPool == null || prefabPool.prefab == null)
				return;
			string name = prefabPool.prefabName;
			if (mPrefabPools.ContainsKey(name)) {
				Debug.LogWarning("SpawnPool " + poolName + ": already has a pool for " + name);
				return;
			}
			prefabPool.spawnPool = this;
			mPrefabPools[name] = prefabPool;
			mPrefabs[name] = prefabPool.prefab;
		}

		public Transform Spawn(Transform prefab) {
			return Spawn(prefab, Vector3.zero, Quaternion.identity);
		}

		/// <summary>Spawns the prefab (pooling it first if it is new here) at that place, under group.</summary>
		public Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation) {
			if (prefab == null)
				return null;
			PrefabPool pool = null;
			foreach (PrefabPool p in mPrefabPools.Values) {
				if (p.prefab == prefab)
					pool = p;
			}
			if (pool == null) {
				pool = new PrefabPool(prefab);
				CreatePrefabPool(pool);
				if (pool.spawnPool != this)
					return null;
			}
			return pool.Spawn(position, rotation);
		}

		/// <summary>Spawns the pooled prefab of that name; null (and an error in the log) when there is none.</summary>
		public Transform Spawn(string prefabName) {
			Transform prefab;
			if (prefabName == null || !mPrefabs.TryGetValue(prefabName, out prefab)) {
				Debug.LogError("SpawnPool " + poolName + ": no prefab named " + prefabName);
				return null;
			}
			return Spawn(prefab);
		}

		/// <summary>True if the instance came from this pool and is not despawned.</summary>
		public bool IsSpawned(Transform instance) {
			return Owner(instance) != null;
		}

		/// <summary>Deactivates and parks an instance of this pool; other objects are left as they are.</summary>
		public void Despawn(Transform instance) {
			PrefabPool pool = Owner(instance);
			if (pool == null) {
				Debug.LogWarning("SpawnPool " + poolName + ": " + (instance == null ? "null" : instance.name) + " is not spawned from this pool");
				return;
			}
			pool.Despawn(instance);
		}

		private PrefabPool Owner(Transform instance) {
			if (instance == null)
				return null;
			foreach (PrefabPool p in mPrefabPools.Values) {
				if (p.spawned.Contains(instance))
					return p;
			}
			return null;
		}
	}
}
