using UnityEngine;

public class MenuInicial : MonoBehaviour {

	public int nBotao; //MUDANDO O VALOR DO BOTÃO
	public Transform bt01, bt02, bt03;

	void Start () 
	{
		
	}
	
	/// <summary>
	/// nBotao changes once every frame while the axis is held, and has no bounds.
	/// </summary>
	void Update () 
	{
		//FUNÇÕES PARA MOVIMENTAR OS BOTÕES (SETAS UP-DOWN)
		if (Input.GetAxis("Vertical") > 0)
		{
			nBotao ++;
		}

		if (Input.GetAxis("Vertical") < 0)
		{
			nBotao --;
		}



		if (nBotao == 1)
		{
		}
	}
}
