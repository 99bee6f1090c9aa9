using UnityEngine;

/// <summary>
/// Moves a cage along the chain, and lets the raccoon release it with its claws.
/// </summary>
public class movGaiola : MonoBehaviour 
{
	public string nomeJaula;
	public Transform Jaula;

	bool correnteKinematic;

	Rigidbody2D rb;

	public float velX;

	Jogador_02 guaxinim;
	velCorrente velocidadeCorrente;
	
	void Start () 
	{
		GameObject playerGuaxinim = GameObject.Find("Player_02");
		guaxinim = playerGuaxinim.GetComponent<Jogador_02>();

		rb = GetComponent<Rigidbody2D>();
		// The kinematic state is read once here, so later changes are not seen.
		correnteKinematic = GetComponent<Rigidbody2D> ().isKinematic;
		velocidadeCorrente = GameObject.Find ("VelocidadeCorrente").transform.GetComponent<velCorrente>();

	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void FixedUpdate()
	{
        velX = velocidadeCorrente.velocidade; 
        
        Vector2 vel = new Vector2(velX, 0);
		// The speed is reset to (chain speed, 0) every physics step, which cancels any vertical
		// motion.
		GetComponent<Rigidbody2D> ().velocity = vel;
		
		if (!correnteKinematic)
		{
			// Needs a parent object; it locks y to the parent's height.
			transform.position = new Vector3(transform.position.x, transform.parent.position.y, transform.position.z);
		}
	}

	void OnTriggerStay2D(Collider2D other)//para o guaxinim soltar as gaiolas, ele deve colidir com os sensores e apertar o botao de acao
	{
		// Both conditions must hold: the claws must be touching and player 2 must be holding the
		// action button.
		if(other.gameObject.name == "garras")
		if(guaxinim.actionPress)
		{
			print ("HUE");

			nomeJaula = transform.parent.name;

			Jaula = transform.parent;
			// Releases the first GaiolaFixa found under the parent.
			Jaula.GetComponentInChildren<GaiolaFixa>().soltar = true; // o transform.parent armazena o que esta acima deste objeto, como a gaiola
		}
		
	}
}
