/*
 * Runs player 1 (the bear) from the arcade input: jumping, holding the action button and moving
 * sideways in physics steps, plus animator flags every frame. noChao and FimPulo are written by
 * the ground sensor. The cage script reads actionPress and lancarDireita to decide on a grab and
 * on the throw direction, and it fills the gaiola field when the bear grabs.
 */
using UnityEngine;

public class Jogador_01 : MonoBehaviour {
	
	public float vPulo;
	public float vMov;

	public bool noChao;
	public bool FimPulo;
	public bool actionPress;

	public bool lancarDireita;


	//Animation controller for next demo delivery
	Animator animator;
	Rigidbody2D urso_rigidbody2d;

	bool animAndando;
	bool animAtaque;

	public GaiolaInteracaoPlayer gaiola;
	
	
	void Awake()
	{
		animator = GetComponent<Animator>();
	}
	
	void Start () 
	{
		noChao = false;
		FimPulo = false;
		actionPress = false;
		lancarDireita = true;

		GameObject gaiolaGameObject = GameObject.Find("Gaiola");
		if(gaiolaGameObject != null)
		{
			gaiola = gaiolaGameObject.GetComponent<GaiolaInteracaoPlayer>();
		}
		urso_rigidbody2d = GetComponent<Rigidbody2D>();
	}

	void Update()
	{
		playAnims();
	}
	
	void FixedUpdate () 
	{
		if(ArcadeNORTERO.BotaoApertado(1 , EBotao.CENTRAL_DPAD) && noChao)
		{
			// A jump needs noChao, which is cleared at once so the force is not added again in the
			// next steps before the sensor reports leaving the ground. SendMessage with 1 reaches
			// TocarSom on this object's components, such as the jump clip in Som_Urso.
			urso_rigidbody2d.AddForce( Vector2.up * vPulo *10f);
			noChao = false;
			SendMessage("TocarSom", 1); //pulando pra cima
		}
		
		if(ArcadeNORTERO.BotaoApertado(1, EBotao.ACTION_1))
		{
			actionPress = true;
		}
		else
		{
			actionPress = false;
		}
		
		if(ArcadeNORTERO.BotaoApertado(1, EBotao.LEFT_DPAD))
		{
			// Speed is vMov times the physics step. For example, vMov 100 with a 0.02 s step gives
			// 2 units per second. If both directions are held, the right branch runs last and
			// wins.
			urso_rigidbody2d.velocity = new Vector2(-vMov * Time.fixedDeltaTime, urso_rigidbody2d.velocity.y);
			transform.localScale = new Vector3(-1,1,1); //quando apenas ele é "virado" ao contrario
			lancarDireita = false;
		}
		
		if(ArcadeNORTERO.BotaoApertado(1, EBotao.RIGHT_DPAD))
		{
			urso_rigidbody2d.velocity = new Vector2(vMov * Time.fixedDeltaTime, urso_rigidbody2d.velocity.y);
			transform.localScale = new Vector3(1,1,1); //quando apenas ele é "virado" seta para frente
			lancarDireita = true;
		}	
	}
	
	void playAnims()
	{
		// Every state flag is reset first, so only the ones chosen below stay true this frame.
		animator.SetBool("playWalk", false);
		animator.SetBool("play_WalkAction", false);
		animator.SetBool("play_IdleAction", false);
		
		if (actionPress) //animação de agarrar
		{
			animator.SetBool("play_IdleAction", true);
		}
		else 
		{
			animator.SetBool("play_IdleAction", false);
		}
		
		if(	noChao && (ArcadeNORTERO.BotaoApertado(1, EBotao.LEFT_DPAD)|| 
		   ArcadeNORTERO.BotaoApertado(1, EBotao.RIGHT_DPAD))) 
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
