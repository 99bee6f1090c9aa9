using UnityEngine;
using UnityEngine.SceneManagement;
public class safeArea : MonoBehaviour
{
    public bool checarColSafeArea;
    public bool gaiolaGorila;
    public bool quebrarGaiola;
    public float contador;

    //Declaração do Animator
    private Animator animator;

    private Pontos pontosPor; //Código externo

    private velCorrente velocidadeCorrente; //código externo


    // Start is called before the first frame update
    void Start()
    {
        //Para pega o Animator
        animator = GetComponent<Animator>();

        //Para pegar o objeto vazio e pegar os compoentes do script
        pontosPor = GameObject.Find("Pontos").transform.GetComponent<Pontos>();

        //Para pegar a velCorrente redondinho verde e ativar a velocidade
        velocidadeCorrente = GameObject.Find("VelocidadeCorrente").transform.GetComponent<velCorrente>();
    }

    // Update is called once per frame
    void Update()
    {
        if(quebrarGaiola)
        {
            animator.SetBool("destruir", true);
            // The counter only grows while the break is active, so the animation stays on for
            // about 0.8 seconds.
            contador += 1.0f * Time.deltaTime;  
        }

        // When the 0.8 s elapses, the break ends and the counter resets for the next cage.
        if(contador> 0.8)
        {
            quebrarGaiola = false;  
            contador = 0;
        }

        // Each frame the animation flag is cleared whenever no break is active, which ends the
        // animation.
        if(quebrarGaiola == false)
        {
            animator.SetBool("destruir", false);
        }
    }

    void OnTriggerStay2D()
    {
        
    }    

    void OnTriggerEnter2D(Collider2D col)
    {
        
        // This is set just before the check, so the check depends only on the tag.
        checarColSafeArea = true;

        if(col.gameObject.tag == "gaiola" && checarColSafeArea)
        {
            // Each saved cage adds 10 points, e.g. three cages give 30.
            pontosPor.AnimaisSalvos += 10;
            checarColSafeArea = false;
            gaiolaGorila = true;
            quebrarGaiola = true;

            Destroy(col.gameObject);

                if(velocidadeCorrente != null)
                {
                    // Each saved cage lowers the current by 0.2 and nothing here sets a floor, so
                    // after enough cages the value can reach zero or go negative.
                    velocidadeCorrente.velocidade -= 0.2f;
                }              
        }
    }
}
