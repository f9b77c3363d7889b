/*
 * Holds no behaviour, only an empty Main and constructor.
 */
using System;
using UnityEngine;

[Serializable]
public class RigidbodyCollisionActivateScript : MonoBehaviour {
	
    public virtual void Main(){}
    public RigidbodyCollisionActivateScript()
    {
	}

}
