/*
 * Controls the player in a dialogue and door scene. FixedUpdate turns axis input into Rigidbody
 * velocity, plays the walk animation and step sound, and flips the sprite with A and D. A "Dia"
 * trigger freezes walking, blocks attacks through PlayerFighting.izin and starts the dialog. The
 * object named "kapı" shows a prompt that lets E open the door and load "New Scene". An "efekton"
 * trigger runs a lightning flash that reveals silü and continues the dialog. Leaving these zones
 * restores walking and attack permission.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    [Header("-----Silüet-----")]
    public GameObject silü;
    public bool silükonusma;

    [Header("-----Other Settings-----")]

    public Animator animK;
    public Animator animC;
    
    public Image şimşek;

    [Header("-----Diyalog için-----")]

    public bool kapısahnesi;
    public bool kapıaçıldı;
    public GameObject butonresimi;

    [Header("-----Karakterin diğer ayarları----")]
    
    public Animator anim;
    public bool değdi;
    public Image geçiş;
    public PlayerFighting pyf;

    public dialog dial;

    [Header("-----Karakter ve UI'lar-----")]
    
    public TextMeshProUGUI devamtext;
    public TextMeshProUGUI dialogueText;

    [Header("-----KARAKTER FİZİĞİ-----")]
    public float speed;
    private Rigidbody2D rb;
    public bool yürü = true,yürüyebilir = true;
    public float X, Y;


    void Awake()
    {
        değdi = false;
        rb = GetComponent<Rigidbody2D>();
        silü.SetActive(false);
    }

    // Start is called before the first frame update
    void Start()
    {
        butonresimi.SetActive(false);
        kapıaçıldı = false;
        şimşek.enabled = false;
    }


    void FixedUpdate()
    {

        // When dial.index2 is 3, speed is set to 250 before input is read.
        if(dial.index2 == 3)
        {
            speed = 250;
        }

        float x = Input.GetAxisRaw("Horizontal") * speed * Time.deltaTime;
        float y = Input.GetAxisRaw("Vertical") * speed * Time.deltaTime;

        // x and y were already scaled by the old speed, so a change here takes effect on the next
        // physics step. After yürü turns false, one more step can still move the player.
        if (yürü == false)
        {
            speed = 0;
        }
        else if (yürü == true)
        {
            speed = 250;
        }

        rb.velocity = new Vector2(x, y);
        // Any nonzero axis counts as walking. The step clip is started with PlayOneShot on every
        // physics step while moving. StopSound("step") stops the whole shared AudioSource.
        if(x!= 0 || y != 0)
        {
            AudioManager.PlaySound("step");
            anim.SetBool("walk", true);
        }else if (x == 0 || y == 0)
        {
            anim.SetBool("walk", false);
            AudioManager.StopSound("step");
        }

        if (Input.GetKey(KeyCode.A))
        {
            this.transform.localScale = new Vector3(5.461631f, 5.461631f, 5.461631f);
        }

        if (Input.GetKey(KeyCode.D))
        {
            this.transform.localScale = new Vector3(-5.461631f, 5.461631f, 5.461631f);
        }

        // While E is held and kapıaçıldı is true, a new OpenDoor coroutine starts on every physics
        // step.
        if (Input.GetKey(KeyCode.E) && kapıaçıldı)
        {

            StartCoroutine(OpenDoor());
           
        }

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Dia")
        {
            pyf.izin = false;
            devamtext.enabled = true;
            dial.sa();
            yürü = false;

        }

        if (collision.gameObject.name == "kapı")
        {
            pyf.izin = false;
            devamtext.enabled = true;
            butonresimi.SetActive(true);
            kapıaçıldı = true;



        }
        if(collision.gameObject.tag == "efekton")
        {
            // Sets dial.index to 5 and freezes walking before the flash runs.
            dial.index = 5;
            yürü = false;

            StartCoroutine(LightningFlash());


        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Dia")
        {
            devamtext.enabled = false;
            pyf.izin = true;
            yürü = true;
            // Leaving a "Dia" zone resets dial.index to 2 and restores walking and attacks.
            dial.index = 2;
        }

        if (collision.gameObject.name == "kapı")
        {
            devamtext.enabled = false;
            pyf.izin = true;
            kapısahnesi = false;
            butonresimi.SetActive(false);
            kapıaçıldı = false;

        }


    }


    IEnumerator OpenDoor()
    {
        
        // Starts the door and camera animations and gives them 1 s to play before the scene load.
        animK.SetBool("aç", true);

        animC.SetBool("cam", true);

        yield return new WaitForSeconds(1);

        SceneManager.LoadScene("New Scene");
        animC.SetBool("cam", false);
    }

    IEnumerator LightningFlash()
    {

        // Timeline: off for 0.3 s, on for 0.1 s, off for 0.1 s, then on while silü appears and the
        // dialog advances, then off 0.1 s later. silükonusma is set last, about 0.6 s after the
        // trigger.
        şimşek.enabled = false;
        yield return new WaitForSeconds(0.3f);

        şimşek.enabled = true;
        yield return new WaitForSeconds(0.1f);

        şimşek.enabled = false;
        yield return new WaitForSeconds(0.1f);

        şimşek.enabled = true;

        silü.SetActive(true);

        dial.sa();

        yield return new WaitForSeconds(0.1f);

        şimşek.enabled = false;

        silükonusma = true;

       

    }
}
