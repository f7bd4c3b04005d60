using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// Spins the arrow through the rotaciones angles every half second. Patear picks the kick outcome
/// from whichever index is showing when pressed.
/// </summary>
public class arrow_controller : MonoBehaviour
{
    public Vector3[] rotaciones;            // Los ángulos o rotaciones del objeto
   
    private float temporizador;                    // Tiempo transcurrido desde el último cambio
    private int indice;                            // Índice actual
    public VideoPlayer videoPlayer;
    public GameObject animacion02;
    public GameObject ButtonPatear;
    public GameObject Arrow;
    public VideoPlayer videoPlayer3;
    public GameObject animacion03;
    public VideoPlayer videoPlayer4;
    public GameObject animacion04;
    public GameObject buttonReiniciar;
    public GameObject buttonCerrar;

    private void Update()
    {
        // Control del tiempo transcurrido
        temporizador += Time.deltaTime;

        // Si el temporizador es mayor o igual que el tiempo de cambio, realiza el cambio
        if (temporizador >= 0.5f)
        {
            // Subtracting keeps the overshoot instead of dropping it, so the cycle does not drift.
            // For example, 0.52 s becomes 0.02 s carried into the next step.
            temporizador -= 0.5f; // Resta el tiempo para mantener la precisión

            // Incrementa el índice
            indice = indice + 1;

            // Si se alcanza o supera el número de rotaciones disponible, se reinicia al principio
            if (indice >= rotaciones.Length)
            {
                indice -= rotaciones.Length;
            }

            // Aplicar la rotación actual al objeto
            transform.rotation = Quaternion.Euler(rotaciones[indice]);
        }
    }

    public void Patear ()
    {
        // indice 1 and 3 both play videoPlayer4 and animacion04. A value above 3 matches no
        // branch, so the click changes nothing.
        if (indice==0)
        {
            // Each outcome hides the kick button and arrow and shows restart and close, so only
            // one kick happens per scene load.
            videoPlayer.Play();
            
            animacion02.gameObject.SetActive(true);
            ButtonPatear.SetActive(false);
            Arrow.SetActive(false);
         
        

            buttonReiniciar.gameObject.SetActive(true);
            buttonCerrar.gameObject.SetActive(true);
            


            



        }

          if (indice==1)
        {
            videoPlayer4.Play();
           
            animacion04.gameObject.SetActive(true);
            
            ButtonPatear.SetActive(false);
            Arrow.SetActive(false);
        
            
            buttonReiniciar.gameObject.SetActive(true);
            buttonCerrar.gameObject.SetActive(true);
           

        
        }

         if (indice==2)
        {
            videoPlayer3.Play();
            
            animacion03.gameObject.SetActive(true);
            
            ButtonPatear.SetActive(false);
            Arrow.SetActive(false);
          

            
            buttonReiniciar.gameObject.SetActive(true);
            buttonCerrar.gameObject.SetActive(true);
            
        }

         if (indice==3)
        {
            videoPlayer4.Play();
            
            animacion04.gameObject.SetActive(true);
            
            ButtonPatear.SetActive(false);
            Arrow.SetActive(false);
            

            
            buttonReiniciar.gameObject.SetActive(true);
            buttonCerrar.gameObject.SetActive(true);
           

        }
    }

     private void OnVideoFinished(VideoPlayer vp)
    {
       
        buttonReiniciar.gameObject.SetActive(true);
    }
}
