using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads, updates, saves and shows the top ranking, with dates stored under "rank_sN" and kept in
/// step with the scores.
/// </summary>
public class Ranking : MonoBehaviour {



	//DECLARAÇÃO
	
	//QUANTIDADE DE POSIÇÕES NO RANKING
	public int numPosicoes_p; //pontuação
	public int numPosicoes_d; //datas
	
	//LISTA DO RANKING
	public List <int> rankingPontos;
	public List <string> rankingDatas;
	
	//VALOR DA PONTUAÇÃO A SER CADASTRADO PELO JOGADOR
	public int pontos;
	
	//DATAS
	public string datas;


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

	//Sem nada
	public UnityEngine.UI.Text vazio;


	void Start () 
	{
		// The score is passed from the game scene through static fields.
		pontos = Mathf.FloorToInt(persistenciaRanking.sPontos); // pontuação pego lá no outro script.
		datas = persistenciaRanking.sDatas; //datas pego lá no outro script

		//Carregando o ranking para o jogador
		IncluirRankingPontos(); //colando a pontução	
				
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		// Only both players holding the action button together clear all saved prefs.
		if (ArcadeNORTERO.BotaoApertado (1, EBotao.ACTION_1) && ArcadeNORTERO.BotaoApertado (2, EBotao.ACTION_1)) //Limpa o ranking quando pressionados
		{
			PlayerPrefs.DeleteAll ();
			pontos = 0;
			datas = string.Empty;
		}
	}
	
	//PONTUAÇÕES - Faz as pontuações serem mostradas em ordem decrescente
	void IncluirRankingPontos()
	{
		rankingPontos = new List <int>(); 
		
		for (int i = 0; i < numPosicoes_p; i++) 
		{
			rankingPontos.Add(PlayerPrefs.GetInt("rank_" + i, 0));
			// rankingDatas is not recreated here, so it is expected to come empty from the
			// Inspector for its indices to line up with the scores.
			rankingDatas.Add (PlayerPrefs.GetString("rank_s" + i, string.Empty));
		}
		
		int indice = - 1;
		
		for (int i = 0; i < numPosicoes_p; i++) 
		{
			// Example: with 9, 7, 5, 0, 0 and a score of 6, the index is 2, giving 9, 7, 6, 5, 0.
			if (pontos > rankingPontos[i]) 
			{
				indice = i;
				break;
			}
		}
		
		if (indice >= 0) 
		{
			rankingPontos.Insert(indice, pontos);
			rankingDatas.Insert(indice, datas);
			// Scores and dates are inserted and trimmed together, so each date stays next to its
			// score.
			rankingPontos.RemoveAt(numPosicoes_p); 
			rankingDatas.RemoveAt(numPosicoes_p);
		}
		
		for (int i = 0; i < numPosicoes_p; i++) 
		{
			PlayerPrefs.SetInt("rank_" + i, rankingPontos[i]);
			PlayerPrefs.SetString ("rank_s" + i, rankingDatas[i]);
		}

		//mostrar o resultado - Pontuação
		if (rankingPontos[0] > 0) 
		{
			if(rankingPontos[0] > 0)
			{
				primeiroLugar_pontuacao.text = rankingPontos[0].ToString();
			}
			if(rankingPontos[1] > 0)
			{
				segundoLugar_pontuacao.text = rankingPontos[1].ToString();
			}
			if(rankingPontos[2] > 0)
			{
				terceiroLugar_pontuacao.text = rankingPontos[2].ToString();
			}
			if(rankingPontos[3] > 0)
			{
				quartoLugar_pontuacao.text = rankingPontos[3].ToString();
			}
			if(rankingPontos[4] > 0)
			{
				quintoLugar_pontuacao.text = rankingPontos[4].ToString();
			}

			//datas
			primeiroLugar_data.text = rankingDatas[0].ToString();
			segundoLugar_data.text = rankingDatas[1].ToString();
			terceiroLugar_data.text = rankingDatas[2].ToString();
			quartoLugar_data.text = rankingDatas[3].ToString();
			quintoLugar_data.text = rankingDatas[4].ToString();
		}
		else
		{
			vazio.text = "Sem nada ainda!";
		}			
	}
}
