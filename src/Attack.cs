using UnityEngine;

/// <summary>
/// While attack is true it fires in bursts: attackDuration seconds at bulletRate shots a second, then
/// attackInterval seconds of rest. A shot plays the bullets and hits the first collider ahead of them
/// within attackDistance.
/// </summary>
public class Attack : MonoBehaviour
{
	public bool attack;
	public int bulletRate;
	public int damagePerHit;
	public float attackDistance;
	public float attackInterval;
	public float attackDuration;
	public ParticleSystem bullets;

	private float burstTime;
	private float shotTime;

	void Update()
	{
		if (!attack)
		{
			burstTime = 0;
			return;
		}

		if (burstTime >= attackDuration + attackInterval)
		{
			burstTime = 0;
		}

		if (burstTime < attackDuration)
		{
			shotTime -= Time.deltaTime;
			if (shotTime <= 0)
			{
				Fire();
				shotTime = 1f / bulletRate;
			}
		}

		burstTime += Time.deltaTime;
	}

	void Fire()
	{
		bullets.Play();

		RaycastHit hit;
		if (Physics.Raycast(new Ray() { origin = bullets.transform.position, direction = bullets.transform.forward }, out hit, attackDistance))
		{
			UnderAttack target = hit.collider.GetComponentInParent<UnderAttack>();
			if (target)
			{
				target.OnDamage(gameObject, damagePerHit);
			}
		}
	}
}
