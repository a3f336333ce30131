using UnityEngine;

/// <summary>
/// On a spawned effect: gives it back to the particle pool once its particle systems have stopped
/// emitting (an effect without any after Life_Time seconds). A ParticleAutoTimeDestruct on the
/// same effect decides first.
/// </summary>
public class ParticleAutoDestruct : MonoBehaviour
{
	public float Life_Time = 1.0f;

	float Spawn_Time = 0.0f;

	void OnEnable()
	{
		Spawn_Time = Time.time;
	}

	void Update()
	{
		if (null != GetComponent<ParticleAutoTimeDestruct>())
			return;

		ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>();
		if (particles.Length > 0)
		{
			foreach (ParticleSystem particle in particles)
			{
				if (particle.enableEmission)
					return;
			}
		}
		else if (Time.time - Spawn_Time < Life_Time)
		{
			return;
		}

		GameParticleManager.Get.Despawner(gameObject);
	}
}
