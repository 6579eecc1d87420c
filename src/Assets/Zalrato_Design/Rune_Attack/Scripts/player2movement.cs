/*
 * Moves the player from the horizontal and vertical axes with a Rigidbody2D, flips the sprite by
 * scale on A and D, and plays a 0.5 s attack animation while the left mouse button is held. yürü
 * gates movement by switching speed between 250 and 0. A tetik1 trigger starts a lightning effect
 * while level is 0, and the red and blue door triggers load other scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class player2movement : MonoBehaviour
{
    [Header("-----Others-----")]
    public dialog2 di;
    public DoorManager kapılar;
    public int level;
    [Header("-----efektler-----")]
    public YıldırımEfekti ani;
    public GameObject ışık;
    [Header("-----KARAKTER FİZİĞİ-----")]
    public float speed;
    private Rigidbody2D rb;
    public Animator anim;

    public bool izin;
    public bool yürü = true;

    public float delayTime = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        yürü = true;
        izin = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (izin)
        {
            delayTime -= 1 * Time.deltaTime;
        }
    }

    void FixedUpdate()
    {
        float moveX = Input.GetAxisRaw("Horizontal") * speed * Time.deltaTime;
        float moveY = Input.GetAxisRaw("Vertical") * speed * Time.deltaTime;
        // Velocity is set from the current speed before yürü updates it, so a change to yürü takes
        // effect on the next physics step; with speed 250 and a 0.02 s step, each held axis gives
        // 5 units per second.
        rb.velocity = new Vector2(moveX, moveY);

        if (yürü)
        {
            speed = 250;
        }
        else
        {
            speed = 0f;
        }
        if(moveX != 0 || moveY != 0)
        {
            anim.SetBool("walk", true);
        }
        else if (moveX == 0 || moveY == 0)
        {
            anim.SetBool("walk", false);
        }


        
        if (Input.GetKey(KeyCode.A))
        {
            transform.localScale = new Vector3(6.986685f, 6.986685f, 6.986685f);
        }
        if (Input.GetKey(KeyCode.D))
        {
            // D is checked last, so holding both keys leaves the negative x scale.
            transform.localScale = new Vector3(-6.986685f, 6.986685f, 6.986685f);
        }
        if (Input.GetMouseButton(0) )
        {
            // Holding the button starts a new AttackRoutine every physics step, each clearing
            // "atack" 0.5 s after it began.
            attack();
        }
        
        
    }

    public void attack()
    {
        StartCoroutine(AttackRoutine());
        IEnumerator AttackRoutine()
        {
            anim.SetBool("atack", true);
            yield return new WaitForSeconds(0.5f);
            anim.SetBool("atack", false);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        
        if (collision.gameObject.name == "tetik1" && level == 0)
        {
            ani.efekt(ışık);
        }
        

        if (collision.gameObject.name == "kırmızıkapı")
        {
            SceneManager.LoadScene("SampleScene");
            level = 1;
        }
        if (collision.gameObject.name == "mavikapı")
        {
            SceneManager.LoadScene("hastahane");
            level = 2;
        }

        
        
    }
}
