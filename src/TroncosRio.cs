using UnityEngine;

public class TroncosRio : MonoBehaviour
{
    private float ancoraY;
    public float variacaoY;
    public float velMovX;
    private Rigidbody2D rb; //corpo do Rigidbody
    private gameOver fimJogo;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>(); //pega os componentes
        ancoraY = transform.position.y; // variavel recebe a posição y

        GameObject gerenciadorGO = GameObject.Find("GerenciadorGameOver");
        fimJogo = gerenciadorGO.GetComponent<gameOver>();
    }

    
    void FixedUpdate()
    {
         // variável que é multiplicada depois pelo valor da variação da posição y, que é recebida diretamente pelo editor da unity
        float variacaoRealY = Mathf.Sin(Time.time) * variacaoY;
        transform.position = new Vector3 (transform.position.x, ancoraY + variacaoRealY,
        transform.position.z);//alteração do valor da posição y do objeto

        // Only x is driven. y keeps the physics value, but the position set above overrides the
        // height each step.
        rb.velocity = new Vector2 (velMovX, rb.velocity.y);//Alteração do valor da velocidade x de movimento

        // Logs move left and are removed once they pass x = -11.
        if (transform.position.x < -11)//quando o objeto da troco chega na extremidade ele faz a variavel destruir ele
        {
            Destroy(this.gameObject);
        }
    }
    void OnCollisionStay2D(Collision2D obj)
     {
         if(obj.gameObject.tag == "gaiola") //verifica se colidiu com a gaiola
         {
            Destroy(obj.gameObject);
            fimJogo.GaiolaQuebrou = true;
         }
     }
}
