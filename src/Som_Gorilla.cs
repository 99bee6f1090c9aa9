/*
 * Plays the gorilla action clip when sent TocarSom with id 1; any other id does nothing.
 */
using UnityEngine;

public class Som_Gorilla : MonoBehaviour {
	
	public float valor;

	public AudioClip som_Acao;
	private AudioSource som;
	
	void Start () 
	{
		som = GetComponent<AudioSource> ();
	}
	void Update () 
	{
	}
	void TocarSom(int id)
	{
		if (id == 1) 
		{
			som.PlayOneShot (som_Acao);
		}
	}
}
