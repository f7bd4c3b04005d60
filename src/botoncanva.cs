/*
 * Holds the video paused on its first frame until a click hides the logo and other start objects
 * and plays it; when playback reaches the end, the kick button and arrow appear.
 */
using UnityEngine;
using UnityEngine.Video;

public class botoncanva : MonoBehaviour
{

    public GameObject logo;
    public GameObject button;
    public GameObject animacion01;
    public VideoPlayer videoPlayer;
    public GameObject ButtonPatear;
    public GameObject Arrow;
    public GameObject Escudo;
    public GameObject cancha;


    private void Start()
    {
        videoPlayer.frame = 0; // Establecer en el índice del fotograma deseado
        videoPlayer.Pause(); // Pausar el vídeo hasta pulsar el botón
        // Without this handler the kick button and arrow would never be shown.
        videoPlayer.loopPointReached += OnVideoFinished;
    }

    void OnMouseDown()
    {
        logo.gameObject.SetActive(false);
        button.gameObject.SetActive(false);
        videoPlayer.Play();
        animacion01.gameObject.SetActive(true);
        Escudo.gameObject.SetActive(false);
        cancha.gameObject.SetActive(false);
    }
    
    private void OnVideoFinished(VideoPlayer vp)
    {
        ButtonPatear.SetActive(true);
        Arrow.SetActive(true);


    }

}
