/*
 * Handles the end of a match. Other scripts set one of four flags, and the next physics step loads
 * the scene at that case's build index and then clears the flag.
 */
using UnityEngine;

public class gameOver : MonoBehaviour 
{
	//Personagens
	public bool ursoCaiu, guaCaiu;
	
	//Gaiolas
	public bool GaiolaKillUrso;
	public bool GaiolaQuebrou;
	
	GameObject correnteGaiola;
	
	void Start () 
	{
	}
	
	void FixedUpdate () 
	{
		//Personagens
		if (ursoCaiu)
		{
			Application.LoadLevel(6);
			ursoCaiu = false;
		}
		
		if (guaCaiu)
		{
			Application.LoadLevel(5);
			guaCaiu = false;
		}
		
		//Situações onde gaiola quebra
		if (GaiolaKillUrso)
		{
			Application.LoadLevel(3);
			GaiolaKillUrso = false;
		}
		
		if (GaiolaQuebrou)
		{
			Application.LoadLevel(4);
			GaiolaQuebrou = false;
		}
	}
}
