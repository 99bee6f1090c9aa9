/*
 * Plays sounds on request through this object's AudioSource. Other scripts set a static flag such
 * as pulo_Urso or ursoGaiola, and Update plays the matching clip once and clears the flag, so
 * several requests in one frame still give one playback. The two action flags are also raised here
 * from the action buttons of arcade players 1 and 2.
 */
using UnityEngine;

public class Audio_GamePlay : MonoBehaviour 
{
	private AudioSource tocar;
	/// <summary>
	/// Static so any script can ask for the sound without a reference; it goes back to false once
	/// the clip has been played.
	/// </summary>
	public static bool tauntGorila;
	public AudioClip som_tauntGorila;
	public static bool correnteQuebrada;
	public AudioClip som_correnteQuebrada;

	public static bool pulo_Urso;
	public AudioClip som_pulo_Urso;

	public static bool pulo_Guaxinim;
	public AudioClip som_pulo_Guaxinim;

	public static bool guaxinimAction;
	public AudioClip som_guaxinimAction;

	public static bool ursoAction;
	public AudioClip som_ursoAction;
	
	public static bool ursoGaiola;
	public AudioClip som_ursoGaiola;

	void Start () 
	{
		tocar = GetComponent<AudioSource> ();
	}
	
	void Update () 
	{
		if (tauntGorila)
		{
			tocar.PlayOneShot(som_tauntGorila);
			tauntGorila = false;
		}
		if (correnteQuebrada)
		{
			tocar.PlayOneShot(som_correnteQuebrada);
			correnteQuebrada = false;
		}
		if (pulo_Urso)
		{
			tocar.PlayOneShot(som_pulo_Urso);
			pulo_Urso = false;
		}
		if (pulo_Guaxinim)
		{
			tocar.PlayOneShot(som_pulo_Guaxinim);
			pulo_Guaxinim = false;
		}

		if (ArcadeNORTERO.ApertouBotao (2, EBotao.ACTION_1)) {
			guaxinimAction = true;
		}
		if (guaxinimAction) 
		{
			print ("Oew");
			tocar.PlayOneShot(som_guaxinimAction);
			guaxinimAction = false;
		}
		if (ArcadeNORTERO.ApertouBotao (1, EBotao.ACTION_1)) {
			ursoAction = true;
		}
		if (ursoAction) {
			tocar.PlayOneShot (som_ursoAction);
			ursoAction = false;
		}
		if (ursoGaiola) {
			tocar.PlayOneShot (som_ursoGaiola);
			ursoGaiola = false;
		}

	}
}
