/*
 * Keeps this sensor at the cage's position, shifted by margemX and margemY, in every physics step.
 */
using UnityEngine;

public class sensorGaiola : MonoBehaviour 
{
	public Transform gaiola;
	public float margemY;
	public float margemX;
	
	void Start () 
	{
		
	}

	void FixedUpdate () 
	{
		transform.position = new Vector3 (gaiola.position.x + margemX, gaiola.position.y + margemY, transform.position.z); 
	}
}
