using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerController : MonoBehaviour 
{
	PickupController pickupController;
	
	//Speed Objects
	CharacterMotor characterMotor;
	public int minSpeed = 5;
	public int maxSpeed = 35;
	float originalSpeed;
	
	
	public void Awake()
	{
		GameObject pickupControllerObject = GameObject.Find("PickupSpawnPoints");
		
		// A scene object named PickupSpawnPoints carrying PickupController must exist.
		pickupController = (PickupController)pickupControllerObject.GetComponent("PickupController");
		
		characterMotor = (CharacterMotor)GetComponent(typeof(CharacterMotor)); 
		originalSpeed = characterMotor.movement.maxForwardSpeed;
	}
	
	public void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if(hit.gameObject.tag == "Pickup")
		{
			//Add pickup to players score
			
			
			pickupController.StartCoroutine( pickupController.Collected( hit.gameObject ) );
			
			
			//Check for speed pickups here
			
			if(((Pickup)hit.gameObject.GetComponent(typeof(Pickup))).type == 3)
			{
				// Restarting by name cancels the running timer, so a new speed pickup replaces the
				// old effect instead of stacking.
				StopCoroutine("AdjustSpeed");
				StartCoroutine("AdjustSpeed");
			}
		}
	}
	
	//Use this for speed power ups
	public IEnumerator AdjustSpeed () {
		//You can start powerups here
		
		float rand = Random.Range(0.0f,1.0f);
		
		// There is roughly a 40% chance of minSpeed and a 60% chance of maxSpeed.
		if(rand > 0.6f)
			characterMotor.movement.maxForwardSpeed = minSpeed;
		else
		characterMotor.movement.maxForwardSpeed = maxSpeed;
		
		
		// The int overload excludes the maximum, so the wait is 5 to 9 whole seconds.
		yield return new WaitForSeconds( Random.Range(5,10) );
		
		//Then return back the the original speed
		characterMotor.movement.maxForwardSpeed = originalSpeed;
		
	}
}
