using UnityEngine;

/// <summary>
/// Counts the damage taken against maxHealth, so it holds whatever order Start runs in; at 0 it sends
/// OnDead upwards, once.
/// </summary>
public class Health : MonoBehaviour
{
	public int maxHealth;

	private int lost;

	public int health
	{
		get { return System.Math.Max(0, maxHealth - lost); }
	}

	public void DecreaseHealth(int hit)
	{
		if (health <= 0)
			return;

		lost += hit;

		if (health <= 0)
		{
			gameObject.SendMessageUpwards("OnDead");
		}
	}
}
