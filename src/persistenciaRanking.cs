using UnityEngine;

/// <summary>
/// Copies the live score and the current date and time into static fields every frame, so the
/// ranking scene gets the last values.
/// </summary>
public class persistenciaRanking : MonoBehaviour {

	//Valores que serao passados (static para persistencia)
	public static float sPontos;
	public static string sDatas;

	Pontos numeroPontos; //Pode parecer mal feito, mas achei mais aconchegante.

	// Use this for initialization
	void Start () 
	{

		numeroPontos = GameObject.Find ("Pontos").transform.GetComponent<Pontos>();

	}
	
	// Update is called once per frame
	void Update () 
	{
			string dia, mes, ano, horas, minutos, segundos; //Para organizar melhor
			System.DateTime agora = System.DateTime.Now; //um instante só para todas as partes

			dia = agora.Day.ToString ();
			mes = agora.Month.ToString ();
			ano = agora.Year.ToString ();
			horas = agora.Hour.ToString ();
			minutos = agora.Minute.ToString ();
			segundos = agora.Second.ToString ();

			// The parts are not zero-padded. Example: 9:05:03 on 7 March 2024 shows as "9:5:3 -
			// 7/3/2024".
			sDatas = horas + ":" + minutos + ":" + segundos 
				+ " - " + dia + "/" + mes + "/" + ano; //sincroniza a data do computador com a data que aparece no ranking

		//Passa o valor dos pontos	
		if (numeroPontos != null)
		{
			sPontos = numeroPontos.AnimaisSalvos;
		}
	}
}
