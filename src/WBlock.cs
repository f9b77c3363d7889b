/*
 * While a collider with one of the four block tags stays in this trigger, the matching static flag
 * on RollACube is set, and its exit clears that flag.
 */
using UnityEngine;

public class WBlock : MonoBehaviour {
	
	void OnTriggerStay (Collider other) {
		if(other.tag=="BlockX+")
			RollACube.Dblock = true;
		if(other.tag =="BlockX-")
			RollACube.Ablock =true;
			
		if(other.tag=="BlockZ+")
			RollACube.Wblock = true;
		if(other.tag =="BlockZ-")
			RollACube.Sblock =true;
	}
	
    void OnTriggerExit (Collider other){
		if(other.tag=="BlockX+")
			RollACube.Dblock = false;
		if(other.tag =="BlockX-")
			RollACube.Ablock =false;
			
		if(other.tag=="BlockZ+")
			RollACube.Wblock = false;
		if(other.tag =="BlockZ-")
			RollACube.Sblock =false;
	}
}
