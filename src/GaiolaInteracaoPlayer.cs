/*
 * Lets the bear carry and throw a cage. The collision callbacks decide the state: touching the
 * cage while Player_01 holds action grabs it, touching it without action sets the GaiolaKillUrso
 * game-over flag, and letting go of action while holding raises arremessouGaiola. FixedUpdate then
 * keeps a held cage at the bear's x, and on a throw it plays the gorilla taunt, frees the cage
 * through GaiolaFixa, pushes it and turns on the gorilla's safeArea check.
 */
using UnityEngine;

public class GaiolaInteracaoPlayer : MonoBehaviour 
{
	public Transform posPlayer, posGorila;
	
	bool segurandoGaiola;
	
	public bool arremessouGaiola;
	
	public float velArremessoX, velArremessoY;
	
	public static float teste;
	
	float pesoGaiola;
	
	Rigidbody2D gaiola_rb2D;
	
	safeArea gorila;
	gameOver fimJogo;
	
	Jogador_01 urso;
	GaiolaFixa gaiolaFixa;
	Som_Gorilla gorillaTaunt;
	
	void Start () 
	{
		// Both components stay positive because the sign of x is picked for each throw from the
		// bear's facing.
		velArremessoX = 110;
		velArremessoY = 110;

		posPlayer = GameObject.Find ("Player_01").transform;
		posGorila = GameObject.Find ("Gorilla").transform;
		gaiolaFixa = GetComponent<GaiolaFixa> ();
		gorila = posGorila.GetComponent<safeArea> ();
		urso = posPlayer.GetComponent<Jogador_01> ();
		fimJogo = GameObject.Find ("GerenciadorGameOver").GetComponent<gameOver> ();
		
		gaiola_rb2D = GetComponent<Rigidbody2D> ();
		gorillaTaunt = GameObject.Find ("Gorilla").transform.GetComponent<Som_Gorilla> ();
	}
	
	void FixedUpdate () 
	{
		
		if (segurandoGaiola && posPlayer != null) //Grude da gaiola com o player. Se ele colide com a gaiola e está segurando, move junto com o player.
		{
			this.transform.position = new Vector3(posPlayer.position.x, this.transform.position.y, this.transform.position.z);
			gaiola_rb2D.mass = 1;
			gaiola_rb2D.gravityScale = 1;
		}
		
		if (arremessouGaiola) //Soltou a gaiola: ela é lançada para o lado em que o urso está virado.
		{
			gorillaTaunt.SendMessage("TocarSom", 1); //Gorila faz sua "Taunt" devido ao lançamento da gaiola.
			gaiolaFixa.soltar = true;
			
			// lancarDireita holds the last horizontal direction pressed in Jogador_01, so with the
			// Start values a throw pushes with (110, 110) to the right or (-110, 110) to the left.
			if (urso.lancarDireita)
			{
				gaiola_rb2D.AddForce (new Vector2(velArremessoX, velArremessoY));
				gaiola_rb2D.gravityScale = 1;
			}
			
			if (!urso.lancarDireita)
			{
				gaiola_rb2D.AddForce (new Vector2(-velArremessoX, velArremessoY));
				gaiola_rb2D.gravityScale = 1;
			}
			
			gorila.checarColSafeArea = true;
			
			// Cleared in the same step, so the force and the taunt happen once for each release.
			arremessouGaiola = false;
		}
		
		if(gorila.gaiolaGorila)
		{
			gorila.gaiolaGorila = false;
		}
	}
	void OnCollisionEnter2D(Collision2D obj)
	{
		if(obj.gameObject.name == "Player_01")
		{
			if (urso.actionPress)
			{
				urso.gaiola = this;
				segurandoGaiola = true;
			}
			
			else
			{
				segurandoGaiola = false;
				fimJogo.GaiolaKillUrso = true;
			}
		}
	}
	void OnCollisionStay2D(Collision2D obj)
	{
		if(obj.gameObject.name == "Player_01")
		{
			if (urso.actionPress)
			{
				segurandoGaiola = true;
			}
			
			else if (segurandoGaiola)
			{
				segurandoGaiola = false;
				print ("soltou gaiola");
				arremessouGaiola = true;
			}
		}
	}
	
	void OnCollisionExit2D(Collision2D obj)
	{
		if(obj.gameObject.name == "Player_01")
		{
		}
	}
}
