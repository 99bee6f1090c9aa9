using UnityEngine;

/// <summary>
/// Ground sensor for player 1; it sets noChao and FimPulo from contact with objects tagged "chao".
/// </summary>
public class sensorChao_p1 : MonoBehaviour 
{
	//Controle do Jogador
	Jogador_01 urso;
	
	//Use this for initialization
	void Start () 
	{
		GameObject localPlayer = GameObject.Find("Player_01");
		urso = localPlayer.GetComponent<Jogador_01>();
		
	}
	
	//Quando o sensor colide com o chao, o jogador pode fazer outro pulo
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "chao")
		{
			urso.noChao = true;
			urso.FimPulo = true;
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
			urso.noChao = true;
			urso.FimPulo = true;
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
			urso.noChao = false;
			urso.FimPulo = false;
		}
	}
}
