/*
 * Lowers a score each time an Object-tagged collider enters this trigger, draws the score text as
 * a label, and loads MainMenu once the score reaches zero.
 */
using UnityEngine;

[System.Serializable]
public class Pickups : MonoBehaviour
{
	public float score;
	public string scoreText = "Matter Needed to Expand:";
	public GUISkin mySkin;	
	public string levelToLoad;
	
	public void OnTriggerEnter (Collider other) 
	{
 		if (other.tag == "Object")
 		{
 			Debug.Log ("Other object is an Object");
 			score -= 1;
 			scoreText = "Matter Needed to Expand: " + score;
 			Debug.Log("Score is now " + score);
 		}
 	}
	
	
	public void OnGUI()
	{
		GUI.skin = mySkin;
	GUI.Label (new Rect (Screen.width/20, Screen.height/20, 500, 200), scoreText.ToString());
	
	}
	
	public void Update () 
	{
	// Runs every frame with an exact float comparison, so a starting score of zero loads MainMenu
	// at once.
	if (score == 0)
	{
	Application.LoadLevel ("MainMenu");
	print ("You Win");
	}
	}
	
}
