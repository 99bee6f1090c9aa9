using UnityEngine;

public class geraTroncos : MonoBehaviour
{
    public float intervalo; //valor do intervalo que é alterado pelo editor da unity
    public float variacaoMin; // valor minimo da variação referente ao intervalo de criação dos troncos
    public float variacaoMax; //valor máximo da variação referente ao intervalo de criação dos troncos
    private float intervaloReal; 
    private float timer;
    //Nas próximas variáveis será inserido o prefab do tronco (1, 2 e 3)
    public GameObject tronco01;
    public GameObject tronco02;
    public GameObject tronco03;
    public bool criar;

    // Start is called before the first frame update
    void Start()
    {
        timer = 0;
    }

    void FixedUpdate()
    {
        // intervaloReal starts at zero, so the first log spawns on the first physics step.
        if(timer < intervaloReal){
            timer += 1f * Time.fixedDeltaTime;
        }
        else{
            timer = 0;
            Instantiate(tronco01, transform.position, transform.rotation);//cria o objeto (primeiro tronco) na posição descrita 
            // The next wait is the base interval plus a random amount, e.g. 2 + [0.5, 1.5] gives
            // 2.5 to 3.5 seconds.
            intervaloReal = intervalo + Random.Range(variacaoMin,variacaoMax);
        }
    }
}
