using UnityEngine;

/// <summary>
/// Ground sensor for player 2; it sets noChao and FimPulo from contact with objects tagged "chao".
/// </summary>
public class sensorChao_p2 : MonoBehaviour 
{
	Jogador_02 guaxinim;
	// Use this for initialization
	void Start () 
	{	
		GameObject localPlayer = GameObject.Find("Player_02");
		guaxinim = localPlayer.GetComponent<Jogador_02>();
	}
	
	//Quando o sensor colide com o chao, o jogador pode fazer outro pulo
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "chao")
		{
			guaxinim.noChao = true;
			guaxinim.FimPulo = true;
		}
	}

	/// <summary>
	/// Stay sets the flags again, which restores them after a jump cleared noChao while still
	/// touching the ground.
	/// </summary>
	void OnTriggerStay2D(Collider2D colider)
	{
		if(colider.gameObject.tag == "chao")
		{
			guaxinim.noChao = true;
			guaxinim.FimPulo = true; 
		}
	}

	/// <summary>
	/// Leaving any ground object clears the flags, even if another ground collider is still being
	/// touched.
	/// </summary>
	void OnTriggerExit2D(Collider2D col)
	{
		if(col.gameObject.tag == "chao")
		{
			guaxinim.noChao = false;
			guaxinim.FimPulo = false;
		}
	}
}
