/*
 * Applies incoming hit damage to a Health on this object or its children when one exists, and
 * plays the hit sound if assigned.
 */
using UnityEngine;

public class UnderAttack : MonoBehaviour 
{
	public string team;
	public ParticleSystem damageParticleEffect;
	
	// 击中后的音效
	public AudioSource bulletHitSound;

	public void OnDamage(GameObject from,int hit)
	{
		Health health = GetComponentInChildren<Health>();
		
		if(health)
		{
			health.DecreaseHealth(hit);
		}
		
		if(bulletHitSound)
		{
			bulletHitSound.PlayOneShot(bulletHitSound.clip);
		}
		
		
	}
}
