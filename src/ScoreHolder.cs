/*
 * Records which of thirty cube levels have been beaten, as one static flag per level. Being
 * static, the flags are shared by every instance, start false, and keep their values across scene
 * loads while the game runs, but this class writes none of them and saves nothing. Its Start and
 * Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreHolder : MonoBehaviour {
	
	/// <summary>
	/// Each flag is read and written directly by name, so other code must pick the field that
	/// matches its level number.
	/// </summary>
	[NonSerialized]
	public static bool			CubeLevel1Beaten;
	[NonSerialized]
	public static bool			CubeLevel2Beaten;
	[NonSerialized]
	public static bool			CubeLevel3Beaten;
	[NonSerialized]
	public static bool			CubeLevel4Beaten;
	[NonSerialized]
	public static bool			CubeLevel5Beaten;
	[NonSerialized]
	public static bool			CubeLevel6Beaten;
	[NonSerialized]
	public static bool			CubeLevel7Beaten;
	[NonSerialized]
	public static bool			CubeLevel8Beaten;
	[NonSerialized]
	public static bool			CubeLevel9Beaten;
	[NonSerialized]
	public static bool			CubeLevel10Beaten;
	[NonSerialized]
	public static bool			CubeLevel11Beaten;
	[NonSerialized]
	public static bool			CubeLevel12Beaten;
	[NonSerialized]
	public static bool			CubeLevel13Beaten;
	[NonSerialized]
	public static bool			CubeLevel14Beaten;
	[NonSerialized]
	public static bool			CubeLevel15Beaten;
	[NonSerialized]
	public static bool			CubeLevel16Beaten;
	[NonSerialized]
	public static bool			CubeLevel17Beaten;
	[NonSerialized]
	public static bool			CubeLevel18Beaten;
	[NonSerialized]
	public static bool			CubeLevel19Beaten;
	[NonSerialized]
	public static bool			CubeLevel20Beaten;
	[NonSerialized]
	public static bool			CubeLevel21Beaten;
	[NonSerialized]
	public static bool			CubeLevel22Beaten;
	[NonSerialized]
	public static bool			CubeLevel23Beaten;
	[NonSerialized]
	public static bool			CubeLevel24Beaten;
	[NonSerialized]
	public static bool			CubeLevel25Beaten;
	[NonSerialized]
	public static bool			CubeLevel26Beaten;
	[NonSerialized]
	public static bool			CubeLevel27Beaten;
	[NonSerialized]
	public static bool			CubeLevel28Beaten;
	[NonSerialized]
	public static bool			CubeLevel29Beaten;
	/// <summary>
	/// There is no flag beyond level thirty; a new level needs a new field here.
	/// </summary>
	[NonSerialized]
	public static bool			CubeLevel30Beaten;
	
	// Use this for initialization
	public virtual void  Start () 
	{
			
	}
	
	// Update is called once per frame
	public virtual void  Update () 
	{
	
	}
    public virtual void Main(){}
    public ScoreHolder()
    {
	}

    static ScoreHolder()
    {
	}

}
