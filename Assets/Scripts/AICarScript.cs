/*
 * Drives a car around a closed loop of waypoints taken from pathGroup's children. Each frame with
 * isControll set, GetSteer picks and steers toward the current waypoint, the Rigidbody is turned
 * toward it, and Move sets rear-wheel drive or brake torque from the measured speed.
 * BreakingEffect may then override that torque, and EngineSound maps speed to audio pitch.
 */
using UnityEngine;
[AddComponentMenu("CarPhys/AIScripts/AICarScript")]
[System.Serializable]
public class AICarScript : MonoBehaviour 
{
	public Vector3  centerOfMass ;
	public UnityScript.Lang.Array  path ;
	public Transform  pathGroup ;
	public float  maxSteer = 15.0f;
	public WheelCollider  wheelFL ;
	public WheelCollider  wheelFR ;
	public WheelCollider  wheelRL ;
	public WheelCollider  wheelRR ;
	public int  currentPathObj ;
	public float  distFromPath = 20;
	public float  maxTorque = 50;
	public float  currentSpeed ;
	public float  topSpeed = 150 ;
	public float  decellarationSpeed = 10;
	public Renderer  breakingMesh ;
	public Material  idleBreakLight ;
	public Material  activeBreakLight ;
	public bool  isBreaking ;
	public bool  inSector ;
	public bool  isControll ;
	public int [] gearRatio ;
	void  Start (){
		if(PlayerPrefs.GetString("SoundOn") == "True") GetComponent<AudioSource>().Play();
		else GetComponent<AudioSource>().Pause();
		this.GetComponent<Rigidbody>().centerOfMass = centerOfMass;
		GetPath();
	}
	void  GetPath (){
		// GetComponentsInChildren also returns pathGroup's own Transform, so path[0] is the group
		// itself rather than a child.
		Transform[]  pathTransforms = pathGroup.GetComponentsInChildren<Transform>();
		path = new UnityScript.Lang.Array();
		foreach( Transform path1 in pathTransforms )
			path.Add(path1);
	}
	void  EngineSound (){
		
		int i = 0;
		// Finds the first gear threshold above currentSpeed: with gearRatio {20, 50, 90} and speed
		// 35, the loop stops at i = 1.
		for( ; i < gearRatio.Length; i++ )
		{
			if (gearRatio[i] > currentSpeed ) {
				break;
			}
		}
		
		float  minLevel = 0.0f;
		float  maxLevel = 0.0f;
		if( i == 0)
						minLevel = 0;
		else
						minLevel = gearRatio[i - 1];
		
		maxLevel = gearRatio[i];
		// This is how far the speed is through the current gear band, plus 1, so pitch runs from 1
		// to 2 within each gear: (35-20)/(50-20)+1 = 1.5.
		float  engRatio = (currentSpeed - minLevel) / (maxLevel - minLevel) + 1;
		
		if(PlayerPrefs.GetString("SoundOn") == "True")GetComponent<AudioSource>().pitch = engRatio;
		else GetComponent<AudioSource>().Pause();
	}
	void  Update (){
		if (isControll) {
			GetSteer ();
			Transform  pObj = path[ currentPathObj ] as Transform;
			
			Vector3  relPoint =  pObj.position-transform.position;
			
			Vector3  fwd =  transform.forward;	
			Vector3  pathDir = transform.InverseTransformPoint(pObj.position);
			float  pathTransDir = Mathf.Atan2(pathDir.x,pathDir.z) * Mathf.Rad2Deg;
			Vector3 torqueVector = new Vector3(0,pathTransDir,0);
			// Scaling by deltaTime turns the car by the remaining angle per second: 30° off with
			// deltaTime 0.02 gives 0.6° this frame.
			Quaternion targetRotation = Quaternion.Euler(torqueVector * Time.deltaTime);
			this.GetComponent<Rigidbody>().MoveRotation(this.GetComponent<Rigidbody>().rotation * targetRotation);
			Move();
			
		}
		BreakingEffect();
		EngineSound ();
	}
	
	void  FixedUpdate (){
		
	}
	void  GetSteer (){
		Transform  pObj = path[ currentPathObj ] as Transform;
		Vector3  path1 = transform.InverseTransformPoint(new Vector3(pObj.position.x,pObj.position.y,pObj.position.z) );
		// x over distance is the sine of the bearing, so a waypoint straight to the side gives
		// full maxSteer and one dead ahead gives 0.
		float  newSteer = maxSteer * (path1.x / path1.magnitude);
		wheelFL.steerAngle = newSteer;
		wheelFR.steerAngle = newSteer;
		
		// Advancing once within distFromPath, then wrapping to 0, makes the route a closed loop.
		if (path1.magnitude <= distFromPath)
						currentPathObj ++;
		
		if (currentPathObj >= path.length)
						currentPathObj = 0;
	}
	void  Move (){
		// 6·r approximates the circumference 2πr, and rpm·60/1000 turns metres per minute into
		// km/h: r 0.4 and rpm 500 give 72.
		currentSpeed = 6*wheelRL.radius*wheelRL.rpm*60/1000;
		currentSpeed = Mathf.Round(currentSpeed);
		if (currentSpeed <= topSpeed && !inSector)
		{
			wheelRL.motorTorque = maxTorque;
			wheelRR.motorTorque = maxTorque;
			wheelRL.brakeTorque = 0;
			wheelRR.brakeTorque = 0;
		}
		else if (!inSector)
		{
			wheelRL.motorTorque = 0;
			wheelRR.motorTorque = 0;
			wheelRL.brakeTorque = decellarationSpeed;
			wheelRR.brakeTorque = decellarationSpeed;
		}
		
		
	}
	void  BreakingEffect (){
		// BreakingEffect runs after Move in Update, so when isBreaking is set it replaces the
		// drive torque that Move just applied.
		if (isBreaking)
			
		{
			wheelRL.motorTorque = 0;
			wheelRR.motorTorque = 0;
			wheelRL.brakeTorque = decellarationSpeed;
			wheelRR.brakeTorque = decellarationSpeed;
			breakingMesh.material = activeBreakLight;
		}
		else
				breakingMesh.material = idleBreakLight;
	}
}
