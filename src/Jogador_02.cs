/*
 * Same controller as Jogador_01, for player 2 (the raccoon): jumping from the ground, holding
 * action and walking, with animator flags set every frame from the ground flags that sensorChao_p2
 * writes. movGaiola reads actionPress to release a cage while its sensor touches the object named
 * garras.
 */
using UnityEngine;

public class Jogador_02 : MonoBehaviour {
	
	public float vPulo;
	public float vMov;

	public bool noChao;
	public bool FimPulo;
	public bool actionPress;
	//Animation controller for next demo delivery
	Animator animator;
	Rigidbody2D guaxinim_Rigidbody2d;
	bool animAndando;
	bool animAtaque;
	
	void Awake()
	{
		animator = GetComponent<Animator>();
	}
	
	void Start () 
	{
		guaxinim_Rigidbody2d = GetComponent<Rigidbody2D>();
		noChao = false;
		FimPulo = false;
		actionPress = false;
	}

	void Update()
	{
		playAnims();
	}
	
	void FixedUpdate () 
	{
		if(ArcadeNORTERO.BotaoApertado(2 , EBotao.CENTRAL_DPAD) && noChao)
		{
			// noChao is cleared at once so the jump force is added once per landing. Sending 1
			// plays the jump clip in Som_Guaxinim.
			guaxinim_Rigidbody2d.AddForce( Vector2.up * vPulo *10f);
			noChao = false;
			SendMessage("TocarSom", 1); //pulando pra cima
		}

		if(ArcadeNORTERO.BotaoApertado(2, EBotao.ACTION_1))
		{
			actionPress = true;
		}
		else
		{
			actionPress = false;
		}
		
		if(ArcadeNORTERO.BotaoApertado(2, EBotao.LEFT_DPAD))
		{
			// Moves the transform directly instead of setting a velocity: vMov times the step in
			// each physics step, so vMov 5 with a 0.02 s step gives 0.1 units. No facing flag is
			// kept.
			transform.Translate(new Vector3(-vMov * Time.fixedDeltaTime, 0, 0));
			transform.localScale = new Vector3(-1,1,1); //quando apenas ele é "virado" ao contrario
		}
		
		if(ArcadeNORTERO.BotaoApertado(2, EBotao.RIGHT_DPAD))
		{
			transform.Translate(new Vector3(vMov * Time.fixedDeltaTime, 0, 0));
			transform.localScale = new Vector3(1,1,1); //quando apenas ele é "virado" seta para frente
		}	
	}
	
	void playAnims()
	{
		
		animator.SetBool("playWalk", false);
		animator.SetBool("play_WalkAction", false);
		animator.SetBool("play_IdleAction", false);
		
		if (actionPress) //animação de pegar para o guaxinim
		{
			animator.SetBool("play_IdleAction", true);
		}
		else 
		{
			animator.SetBool("play_IdleAction", false);
		}
		
		if(	noChao && (ArcadeNORTERO.BotaoApertado(2, EBotao.LEFT_DPAD)|| 
		   ArcadeNORTERO.BotaoApertado(2, EBotao.RIGHT_DPAD))) 
		{
			animAndando = true;
		}
		else {
			animAndando = false;
		}
		
		if(animAndando)
		{
			
			if(actionPress)
			{
				animator.SetBool("play_WalkAction", true);
			}
			
			else
			{
				animator.SetBool("playWalk", true); //animação de andar
			}
		}
		
		if(!FimPulo)
		{
			//play jump
			animator.SetBool("playJump", true);
		}
		else if(FimPulo)
		{
			//not playing jump
			animator.SetBool("playJump", false);
		}
		
	}
}
