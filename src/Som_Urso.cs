/*
 * Bear sounds: TocarSom plays the jump clip for id 1, the id Jogador_01 sends on a jump, and the
 * action clip for id 2, which Update sends on a player 1 action press.
 */
using UnityEngine;

public class Som_Urso : MonoBehaviour 
{
	public AudioClip som_Pulo;
	public AudioClip som_Acao;
	
	private AudioSource som;
	
	void Start () 
	{
		som = GetComponent<AudioSource> ();
	}
	void Update () 
	{
		if (ArcadeNORTERO.ApertouBotao(1 , EBotao.ACTION_1)) 
		{
			SendMessage ("TocarSom", 2); 
		}
		
	} 
	void TocarSom(int id)
	{
		if (id == 1) 
		{
			som.PlayOneShot(som_Pulo);
		}
		if (id == 2) 
		{
			som.PlayOneShot(som_Acao);
		}
	}
}
