using UnityEngine;

/// <summary>
/// Holds the rescued-animal score and shows it on the UI every frame.
/// </summary>
public class Pontos : MonoBehaviour {

	public float AnimaisSalvos;

	public UnityEngine.UI.Text txtPontos;


	// Use this for initialization
	void Start ()
	{
		AnimaisSalvos = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The text is refreshed every frame, so changes made elsewhere show up right away.
		txtPontos.text = AnimaisSalvos.ToString ();
	}


}
