using UnityEngine;

/// <summary>
/// On the how-to-play screen, player 1's central button starts the level.
/// </summary>
public class comoJogar : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
				if (ArcadeNORTERO.ApertouBotao(1, EBotao.CENTRAL_DPAD)) 
				{
			Application.LoadLevel ("fase01");
				}
	}
}
