/*
 * While a collider tagged BlockX+2, BlockX-2, BlockZ+2 or BlockZ-2 stays in this trigger, the
 * matching static flag on RollACube2 is set, and its exit clears that flag.
 */
using UnityEngine;

public class WBlock2 : MonoBehaviour {
	
	void OnTriggerStay (Collider other) {
		if(other.tag=="BlockX+2")
			RollACube2.Dblock = true;
		if(other.tag =="BlockX-2")
			RollACube2.Ablock =true;
			
		if(other.tag=="BlockZ+2")
			RollACube2.Wblock = true;
		if(other.tag =="BlockZ-2")
			RollACube2.Sblock =true;
	}
	
    void OnTriggerExit (Collider other){
		if(other.tag=="BlockX+2")
			RollACube2.Dblock = false;
		if(other.tag =="BlockX-2")
			RollACube2.Ablock =false;
			
		if(other.tag=="BlockZ+2")
			RollACube2.Wblock = false;
		if(other.tag =="BlockZ-2")
			RollACube2.Sblock =false;
	}
}
