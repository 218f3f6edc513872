/*
 * Base tank behaviour: finds the game logic and this object's Attack, loads weapon and health
 * values from a DataAdapter under a key, moves and turns the hull, and points the gun tower with
 * its pitch clamped.
 */
using UnityEngine;

public class Tank : MonoBehaviour 
{
	public AudioSource tankEngineSound;
	public AudioSource tankExposeSound;
	public GameObject gunTower;
	/// <summary>
	/// x is the upward pitch limit and y the downward one, in degrees, as LimitTowerRotation
	/// applies them.
	/// </summary>
	public Vector2 gunTowerXAxisLimit = new Vector2(20,5);
	public ParticleSystem deadParticleEffect;

	protected GameMainLogic logic;
	protected Attack attack;
	
	protected void InitTank()
	{
		logic = FindObjectOfType(typeof(GameMainLogic)) as GameMainLogic;
		
		attack = GetComponent<Attack>();
	}

	// Use this for initialization
	void Start () 
	{
		InitTank();
	
	}
	
	protected void LoadData(string key)
	{
		DataAdapter adapter = FindObjectOfType(typeof(DataAdapter)) as DataAdapter;
		
		attack.bulletRate 		= adapter.GetIntValue("tanks",key,"bulletRate");
		attack.damagePerHit 	= adapter.GetIntValue("tanks",key,"bulletDamage");
		attack.attackDistance 	= adapter.GetIntValue("tanks",key,"attackDistance");
		attack.attackInterval 	= adapter.GetFloatValue("tanks",key,"attackInterval");
		attack.attackDuration 	= adapter.GetFloatValue("tanks",key,"attackDuration");
		
		GetComponentInChildren<Health>().maxHealth = adapter.GetIntValue("tanks",key,"health");
		
		
	}
	
	protected void VehicleRotate(Vector3 eulerAngles)
	{
		transform.Rotate(eulerAngles);
	}
	
	protected void VehicleMove(Vector3 moveDelta)
	{
		transform.Translate(moveDelta);
	}
	
	protected void AimToAngle(Vector3 eulerAngles)
	{
		gunTower.transform.localEulerAngles = eulerAngles;
	}
	
	protected void AimAddAngle(Vector3 addAngle)
	{
		Vector3 cur = gunTower.transform.localEulerAngles;
		
		gunTower.transform.localEulerAngles = cur + addAngle;
		
		LimitTowerRotation();
		
	}
	void LimitTowerRotation()
	{
		Vector3 euler = gunTower.transform.localEulerAngles;
		
		// Angles of 180 or more are upward pitch wrapped into 0 to 360; with limits (20,5), 340
		// stays, 300 becomes 340, and 30 becomes 5.
		if(euler.x >= 180)
		{
			euler.x = Mathf.Clamp(euler.x,360 - gunTowerXAxisLimit.x,360);
		}
		else
		{
			euler.x = Mathf.Clamp(euler.x,-100,gunTowerXAxisLimit.y);
		}

		// Roll is zeroed after each clamp so the tower does not tilt sideways.
		euler.z = 0;
		
		gunTower.transform.localEulerAngles = euler;
	}
	
	public void AimToTarget(Transform target)
	{
		AimToPosition(target.position);
	}
	protected void AimToPosition(Vector3 position)
	{
		// The direction is measured from the tank's own position, not the tower's, and
		// LookRotation sets the world rotation before the clamp.
		Vector3 direction = position - transform.position;
		
		gunTower.transform.rotation = Quaternion.LookRotation(direction);
		
		LimitTowerRotation();
	}
	
	protected Vector3 GetAimPosition()
	{
		RaycastHit hit = new RaycastHit();
		
		if(Physics.Raycast(new Ray(){origin = attack.bullets.transform.position,direction = gunTower.transform.forward},out  hit, Mathf.Infinity))
		{
			return hit.point;
			
		}
		
		// Returned when the ray from the bullets' position along the tower's forward axis hits
		// nothing.
		return Vector3.zero;
	}
	

}
