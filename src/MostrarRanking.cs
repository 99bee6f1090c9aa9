/*
 * Holds the ten UI Text references of a ranking table, a score slot and a date slot for each of
 * five places. Start and Update are empty, so this class fills in no text.
 */
using UnityEngine;

public class MostrarRanking : MonoBehaviour {
	
	//PONTUAÇÂO
	
	//Personagens
	public UnityEngine.UI.Text primeiroLugar_pontuacao;
	public UnityEngine.UI.Text segundoLugar_pontuacao;
	public UnityEngine.UI.Text terceiroLugar_pontuacao;
	public UnityEngine.UI.Text quartoLugar_pontuacao;
	public UnityEngine.UI.Text quintoLugar_pontuacao;
	
	//Datas
	public UnityEngine.UI.Text primeiroLugar_data;
	public UnityEngine.UI.Text segundoLugar_data;
	public UnityEngine.UI.Text terceiroLugar_data;
	public UnityEngine.UI.Text quartoLugar_data;
	public UnityEngine.UI.Text quintoLugar_data;
	
	void Start () 
	{
		

	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	

}
