using UnityEngine;

/// <summary>
/// On a spawned effect: after the time given to Init, stops its particle systems and leaves; the
/// effect then goes back to the pool (through its ParticleAutoDestruct, or at once without one).
/// </summary>
public class ParticleAutoTimeDestruct : MonoBehaviour
{
	bool bInit = false;
	float End_Time = 0.0f;

	/// <summary>ms: how long the effect lasts.</summary>
	public void Init(int ms)
	{
		End_Time = Time.time + ms / 1000.0f;
		bInit = true;
	}

	void Update()
	{
		if (false == bInit || Time.time < End_Time)
			return;
		bInit = false;

		foreach (ParticleSystem particle in GetComponentsInChildren<ParticleSystem>())
		{
			particle.enableEmission = false;
		}

		Destroy(this);

		if (null == GetComponent<ParticleAutoDestruct>())
			GameParticleManager.Get.Despawner(gameObject);
	}
}
