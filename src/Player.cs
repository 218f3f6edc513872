/*
 * Drives the player tank each frame from keyboard and mouse: W/S move, A/D turn, the mouse turns
 * the camera rig, and a ray from the screen centre aims the gun tower. Falling below a height or a
 * ray from the tower hitting terrain kills the tank once and reports the loss to the game logic.
 */
using UnityEngine;

public class Player : Tank 
{
	public float cameraRotationRateX;
	public float cameraRotationRateY;
	public float cameraRotationMaxX;
	public float cameraRotationMinX;
	
	public GameObject 	joysticks;
	public JoyStick		leftJoystick;
	public JoyStick		rightJoystick;
	
	private float lastRightJoyStickPressTime;
	
	public Transform gunPoint;
	public Vector3 cameraOffset;
	
	public float gunTowerRotateSpeed;
	
	public float rotateSpeed;
	public float moveSpeed;
	
	private bool isLive;
	
	public GameObject cameraBox;
	
	private float flipOrSeaCounter = 3f;//每3秒做一次检测

	// Use this for initialization
	void Start () 
	{
		// InitTank must run before LoadData, because LoadData writes into the Attack component
		// that InitTank finds.
		InitTank();
		
		isLive = true;
		
		LoadData("player");
		
		// 隐藏手机按键，只支持PC平台
		joysticks.SetActive(false);
		
		// 锁定游戏内鼠标到屏幕中心
		Screen.lockCursor = true;
	}
	
	void OnDrawGizmos()
	{
		CameraFollow();
	}
	
	
	void CameraFollow()
	{
		cameraBox.transform.position = transform.position;
		
	}
	
	
	void DetectFlipOrSea()
	{
		// Checks run on the frame the counter goes negative, and that frame only resets it without
		// subtracting time.
		if(flipOrSeaCounter < 0)
		{
			flipOrSeaCounter = 3;
		}
		else
		{
			flipOrSeaCounter -= Time.deltaTime;
			return;
		}
		//落海了
		if(transform.position.y < 3.5f)
		{
			OnDead();
			return ;
		}
		
		//地形透地判断
		RaycastHit hit = new RaycastHit();
		// Casts along the gun tower's up axis; a hit on an object named Terrain counts as the tank
		// having sunk into the ground.
		if(Physics.Raycast(new Ray(){ origin = gunTower.transform.position,direction = gunTower.transform.up},out hit))
		{
			if(hit.transform.gameObject.name == "Terrain")
			{
				OnDead();
			}
		}
		
	}
	
	void OnDead()
	{
		// The isLive guard makes sounds, particles and the loss callback fire only once.
		if(isLive)
		{
			tankEngineSound.Stop();
			
			deadParticleEffect.Play();
			
			if(tankExposeSound)
			{
				tankExposeSound.Play();
			}
			
			isLive = false;
			
			logic.OnPlayerLose();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(logic.isPaused)
		{
			// Firing is cleared while paused so a held button does not keep the Attack component
			// shooting.
			attack.attack = false;
			return;
		}
	
		if(!isLive)
			return;
		
		DetectFlipOrSea();
	
		// 切换是否隐藏鼠标
		if(Input.GetKeyDown(KeyCode.P))
		{
			Screen.lockCursor = !Screen.lockCursor;
		}
		
		{
			if(Input.GetKey(KeyCode.A))
			{
				// Example: with rotateSpeed 100 at 60 fps, A turns the hull about -0.83 degrees
				// per frame, or 50 degrees per second.
				VehicleRotate(new Vector3(0, -0.5f * rotateSpeed * Time.deltaTime, 0)); 
			}
			
			if(Input.GetKey(KeyCode.D))
			{
				VehicleRotate(new Vector3(0, 0.5f * rotateSpeed * Time.deltaTime, 0)); 
			}
			
			if(Input.GetKey(KeyCode.W))
			{
				VehicleMove(new Vector3(0,0,0.5f * moveSpeed * Time.deltaTime));
				
				// Holding W eases volume toward 1 and pitch toward 1.2; otherwise both ease toward
				// 0.5 at a third of that rate.
				tankEngineSound.volume = Mathf.Lerp(tankEngineSound.volume,1,1.5f * Time.deltaTime);
				tankEngineSound.pitch = Mathf.Lerp(tankEngineSound.pitch,1.2f,1.5f * Time.deltaTime);
				
				
			}
			else
			{
				tankEngineSound.volume = Mathf.Lerp(tankEngineSound.volume,0.5f,0.5f * Time.deltaTime);
				tankEngineSound.pitch = Mathf.Lerp(tankEngineSound.pitch,0.5f,0.5f * Time.deltaTime);
			}
			
			if(Input.GetKey(KeyCode.S))
			{
				VehicleMove(new Vector3(0,0,-0.5f * moveSpeed * Time.deltaTime));
			}
			
			// 鼠标转向
			float mouseX = Input.GetAxis("Mouse X");
			float mouseY = Input.GetAxis("Mouse Y");
			AddCameraAngle(new Vector3(-mouseY * cameraRotationRateX,mouseX * cameraRotationRateY,0));
			
			
			// 从相机推一条射线到屏幕中心,用于瞄准目标，如果此射线击中了物体，则让炮管和子弹点位于目标方向上
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(0.5f * Screen.width,0.5f * Screen.height,0))	;
			RaycastHit  hit = new RaycastHit();
			// If the centre ray hits nothing, the tower keeps its previous aim.
			if(Physics.Raycast(ray,out hit,Mathf.Infinity))
			{
				AimToPosition(hit.point);
			}
			
			
			// 鼠标左键为发射键
			attack.attack = Input.GetMouseButton(0);

			if(!Screen.lockCursor && attack.attack )
				Screen.lockCursor = true;
		}
		
		
		
		CameraFollow();
	}
	
	public void AddCameraAngle(Vector3 angles)
	{
		Vector3 euler = cameraBox.transform.eulerAngles;
		
		euler += angles;
		
		// Euler X reads 0 to 360, so values from 180 up are upward pitch, clamped to at least 360
		// minus cameraRotationMinX; lower values are clamped to at most cameraRotationMaxX.
		if(euler.x >= 180)
		{
			euler.x = Mathf.Clamp(euler.x,360 - cameraRotationMinX,360);
		}
		else
		{
			euler.x = Mathf.Clamp(euler.x,-100,cameraRotationMaxX);
		}
		
		euler.z = 0; 
		cameraBox.transform.eulerAngles = euler;
	}
	
}
