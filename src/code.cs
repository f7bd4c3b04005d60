using UnityEngine;

public class code : MonoBehaviour
{
     public GameObject pj;
    public GameObject arquero;
    public GameObject albitro;
    public GameObject UIgame;
    public GameObject Button;
    public GameObject logo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }


}
