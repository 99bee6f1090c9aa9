/*
 * Spawns one of three cage prefabs at this object's position on a random timer and names each one
 * Jaula_ followed by a running count.
 */
using UnityEngine;

public class geraGaiola : MonoBehaviour 
{
	public float intervalo;
	public float variacaoMax;
	public float variacaoMin;
	float intervaloReal;
	float timer;
	
	public GameObject Gaiola01, Gaiola02, Gaiola03;
	
	public bool criar;
	
	public float contadorJaulas;
	
	void Start () 
	{
		timer = 0;
		contadorJaulas = 1;
	}
	
	void FixedUpdate () 
	{
		// intervaloReal starts at 0, so the first cage spawns on the first physics step.
		if (timer < intervaloReal)
		{
			timer += 1*Time.fixedDeltaTime;
		}
		
		else
		{
			timer = 0;

			// With int arguments Random.Range leaves out the top value, so gerador is 1, 2 or 3.
			float gerador = Random.Range(1, 4);
			
			if (gerador == 1)
			{
				GameObject gaiolaGerada = Instantiate(Gaiola01, transform.position, transform.rotation);
				gaiolaGerada.name = "Jaula_" + contadorJaulas;
				contadorJaulas += 1;
			}
		
			if (gerador == 2)
			{
				GameObject gaiolaGerada = Instantiate(Gaiola02, transform.position, transform.rotation);
				gaiolaGerada.name = "Jaula_" + contadorJaulas;
				contadorJaulas += 1;
			}
			if (gerador == 3)
			{
				GameObject gaiolaGerada = Instantiate(Gaiola03, transform.position, transform.rotation);
				gaiolaGerada.name = "Jaula_" + contadorJaulas;
				contadorJaulas += 1;
			}
			// The next wait is intervalo plus a random shift between the two variations, e.g. 3 +
			// 0.5 gives 3.5 s.
			intervaloReal = intervalo + Random.Range (variacaoMin, variacaoMax);
		}
	}
}
