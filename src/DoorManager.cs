/*
 * Each frame, for each door whose door flag and lock flag are both true, shows that door's E
 * prompt and opens it through its Animator while E is held. Opening the red door also sets level
 * to 1 on pm.
 */
using UnityEngine;

public class DoorManager : MonoBehaviour
{
    //UI GAMEOBJECT'LARI
    [Header("-----Other-----")]
    public player2movement pm;
    [Header("-----UI'lar-----")]
    
    public GameObject buttonE_kırmızı;
    public GameObject buttonE_beyaz;

    [Header("----Kapılar-----")]
    public bool kırmızıkapı;
    public bool kilit_kırmızıkapı;
    public Animator kırmızı_kapı_anim;

    public bool beyazkapı;
    public bool kilit_beyazkapı;
    public Animator beyaz_kapı_anim;



    // Start is called before the first frame update
    void Start()
    {
        // Only the white lock is cleared at start, so the red lock keeps its Inspector value.
        kilit_beyazkapı = false;
        buttonE_kırmızı.SetActive(false);
        buttonE_beyaz.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if(kırmızıkapı && kilit_kırmızıkapı == true)
        {
            buttonE_kırmızı.SetActive(true);
            // GetKey is true on every frame the key is held, so this block repeats each of those
            // frames.
            if (Input.GetKey(KeyCode.E))
            {
                kırmızı_kapı_anim.SetBool("aç", true);
                pm.level =1;
            }
        }

        if (beyazkapı && kilit_beyazkapı == true) 
        {
            buttonE_beyaz.SetActive(true);
            if (Input.GetKey(KeyCode.E))
            {
                beyaz_kapı_anim.SetBool("aç", true);
            }
        }

        
    }

    /// <summary>
    /// Shows both prompts whatever the door flags are.
    /// </summary>
    public void gösterge()
    {
        buttonE_kırmızı.SetActive(true);
        buttonE_beyaz.SetActive(true);
    }

    public void nextLevelefekt()
    {
    }

}
