// Stand-in for PoolManager's PrefabPool (PathologicalGames, an asset-store plug-in): the
// instances of one prefab that a SpawnPool holds, spawned and parked.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames {
	public class PrefabPool {
		public Transform prefab;

		internal SpawnPool spawnPool;
		internal readonly List<Transform> spawned = new List<Transform>();
		internal readonly List<Transform> despawned = new List<Transform>();

		public PrefabPool() {
		}

		public PrefabPool(Transform prefab) {
			this.prefab = prefab;
		}

		internal string prefabName { get { return prefab.gameObject.name; } }

		/// <summary>A parked instance, active again, else a new copy of the prefab (named prefab name + a number).</summary>
		internal Transform Spawn(Vector3 position, Quaternion rotation) {
			despawned.RemoveAll(t => t == null);
			Transform inst;
			if (despawned.Count > 0) {
				inst = despawned[0];
				despawned.RemoveAt(0);
			} else {
				inst = ((GameObject)Object.Instantiate(prefab.gameObject)).transform;
				inst.gameObject.name = prefabName + (spawned.Count + 1).ToString("000");
			}
			spawned.Add(inst);
			inst.parent = spawnPool.group;
			inst.position = position;
			inst.rotation = rotation;
			inst.gameObject.SetActive(true);
			return inst;
		}

		/// <summary>Deactivates the instance and parks it under the pool's group for the next spawn.</summary>
		internal void Despawn(Transform inst) {
			spawned.Remove(inst);
			despawned.Add(inst);
			inst.gameObject.SetActive(false);
			inst.parent = spawnPool.group;
		}
	}
}
