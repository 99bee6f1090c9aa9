using UnityEngine;

/// <summary>
/// Shows the scene for 2 seconds, then goes to the ranking.
/// </summary>
public class mostrarESair : MonoBehaviour {

	public float contador;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The counter is never reset, so the load call repeats every frame until the scene
		// changes.
		contador += 1*Time.deltaTime;

		if (contador>2)
		{
			Application.LoadLevel("Ranking");
		}
	
	}
}
