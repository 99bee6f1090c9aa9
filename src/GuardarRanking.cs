using UnityEngine;
using System.Collections.Generic; 

public class GuardarRanking : MonoBehaviour {


	public int numPosicoes_p;
	public int numPosicoes_d;

	public List <int> rankingPontos;
	public List <string> rankingDatas;

	public int pontos;

	public string datas;

	int indicePontos = - 1; //posição em que IncluirRankingPontos pôs a pontuação; -1 se ficou de fora


	// Use this for initialization
	void Start () 
	{
	}
	void Update () 
	{
	}

	/// <summary>
	/// Inserts the score into a descending top list kept in PlayerPrefs under the keys "rank_0" and
	/// onward.
	/// </summary>
	void IncluirRankingPontos()
	{
		rankingPontos = new List <int>(); 

		for (int i = 0; i < numPosicoes_p; i++) 
		{
			rankingPontos.Add(PlayerPrefs.GetInt("rank_" + i, 0));
		}

		int indice = - 1;

		for (int i = 0; i < numPosicoes_p; i++) 
		{
			// A strict comparison, so a tie goes below the existing entry; a score that is not
			// higher than any entry is dropped.
			if (pontos > rankingPontos[i]) 
			{
				indice = i;
				break;
			}
		}
		indicePontos = indice;

		if (indice >= 0) 
		{
			rankingPontos.Insert(indice, pontos);
			// After the insert the list has numPosicoes_p+1 items, and removing the last one keeps
			// its length.
			rankingPontos.RemoveAt(numPosicoes_p); 
		}

		for (int i = 0; i < numPosicoes_p; i++) 
		{
			PlayerPrefs.SetInt("rank_" + i, rankingPontos[i]);
		}
	}

	/// <summary>
	/// Puts the date where IncluirRankingPontos put the score, so that method must have run first.
	/// </summary>
	void IncluirRankingDatas()
	{
		rankingDatas = new List <string>(); 
		
		for (int i = 0; i < numPosicoes_d; i++) 
		{
			rankingDatas.Add(PlayerPrefs.GetString("rank_s" + i, string.Empty));
		}
		
		int indice = - 1;
		
		for (int i = 0; i < numPosicoes_d; i++) 
		{
			if (i == indicePontos) 
			{
				indice = i;
				break;
			}
		}
		
		if (indice >= 0) 
		{
			rankingDatas.Insert(indice, datas);
			rankingDatas.RemoveAt(numPosicoes_d); 
		}
		
		for (int i = 0; i < numPosicoes_d; i++) 
		{
			PlayerPrefs.SetString("rank_s" + i, rankingDatas[i]);
		}
	}
}
