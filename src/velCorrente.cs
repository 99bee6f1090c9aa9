using UnityEngine;

/// <summary>
/// Shared chain speed. It is negative, so the chain moves left.
/// </summary>
public class velCorrente : MonoBehaviour 
{

	public float velocidade;
	// Use this for initialization
	void Start ()
	{
		// This overwrites the Inspector value at start.
		velocidade = -0.5f;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
