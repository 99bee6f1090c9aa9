/*
 * Trigger zones. A player who enters is destroyed and its fall flag is set on gameOver. The zone
 * named sensorEsquerda destroys the parent of any collider tagged gaiola and lowers the
 * saved-animals score, never below zero.
 */
using UnityEngine;

public class sensores : MonoBehaviour {

	gameOver fimJogo;
	Pontos pontos;

	// Use this for initialization
	void Start () 
	{
		GameObject localFimJogo = GameObject.Find("GerenciadorGameOver");
		fimJogo = localFimJogo.GetComponent<gameOver>();

		GameObject localPontos = GameObject.Find("Pontos");
		pontos = localPontos.GetComponent<Pontos>();
	}
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "Player_02")
		{
			Destroy(col.gameObject);
			fimJogo.guaCaiu = true;
		}
		if(col.gameObject.name == "Player_01")
		{
			Destroy(col.gameObject);
			fimJogo.ursoCaiu = true;
		}
		if (name == "sensorEsquerda" && col.gameObject.tag == "gaiola")
		{
			Destroy(col.gameObject.transform.parent.gameObject);
			if (pontos.AnimaisSalvos > 0)
			{
				pontos.AnimaisSalvos --;
			}
		}

	}

}
