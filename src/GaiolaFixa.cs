using UnityEngine;

/// <summary>
/// Keeps a cage moving with the chain until it is released, then lets physics take over.
/// </summary>
public class GaiolaFixa : MonoBehaviour 
{
	Vector2 gaiolaVelRigidbody2D;
	
	public bool soltar;

	public float velGaiola;
	
	Rigidbody2D rb;
	velCorrente velocidadeCorrente;
	
	void Start () 
	{
		soltar = false;
		rb = GetComponent<Rigidbody2D> ();
		velocidadeCorrente = GameObject.Find ("VelocidadeCorrente").transform.GetComponent<velCorrente>();
	}
	void FixedUpdate()
	{
		// The speed is read every physics step, so a change in velCorrente takes effect right
		// away.
		velGaiola = velocidadeCorrente.velocidade; //Para fazer com que a gaiola leia a mesma velocidade da corrente.
		if (!soltar) //Faz com que a gaiola fique sobre a corrente e se movimente em sua velocidade
		{
			// Only the x speed is forced, so the vertical speed stays under physics.
			rb.velocity = new Vector2(velGaiola, rb.velocity.y); 
		}
		
		if (soltar) //Se o objeto estiver apto a "cair", ele fica dinâmico
		{
			// Once set, soltar is never reset here, so the cage stays dynamic.
			rb.isKinematic = false;
		}
	}
}
