using UnityEngine;

public class escapou: MonoBehaviour
{
    private gameOver fimJogo;
    // Start is called before the first frame update
    void Start()
    {
        // Requires a scene object with this exact name holding a gameOver, or Start throws.
        GameObject gerenciadorGO = GameObject.Find("GerenciadorGameOver");
        fimJogo = gerenciadorGO.GetComponent<gameOver>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs on every contact frame, but the cage is destroyed on the first one, so the flag is set
    /// once per cage.
    /// </summary>
    void OnCollisionStay2D(Collision2D obj)
     {
         if(obj.gameObject.tag == "gaiola")
         {
             Destroy(obj.gameObject);
              fimJogo.GaiolaQuebrou = true;
         }
     }
}
