/*
 * Moves the final-scene player from the axes and adds health, knockback and respawn. can starts at
 * 10, and each trigger from an object named "yumruk" removes one point. The sprite is tinted
 * redder and more transparent as can drops. At zero the sprite is hidden and a coroutine moves the
 * player to spawner after 1 s with full health. A "tetik" trigger plays ani's effect on ışık and
 * locks movement and attacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class sonmovement : MonoBehaviour
{
    [Header("-----Others-----")]
    public sondialog di;
    public SpriteRenderer sp;
    public Transform spawner;
    public Transform sq;
    [Header("-----efektler-----")]
    public sonyıldırım ani;
    public GameObject ışık;

    [Header("-----KARAKTER FİZİĞİ-----")]
    public float speed;
    private Rigidbody2D rb;
    public Animator anim;
    public bool izin;
    public bool yürü = true;
    
    public float delayTime = 0.5f;
    public int can = 10;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        yürü = true;
        izin = true;
        ışık.SetActive(false);
        can = 10;
    }

    void FixedUpdate()
    {
        float moveX = Input.GetAxisRaw("Horizontal") * speed * Time.deltaTime;
        float moveY = Input.GetAxisRaw("Vertical") * speed * Time.deltaTime;
        rb.velocity = new Vector2(moveX, moveY);

        if (yürü)
        {
            speed = 250;
        }
        else
        {
            speed = 0f;
        }
        if (moveX != 0 || moveY != 0)
        {
            anim.SetBool("walk", true);
        }
        else if (moveX == 0 || moveY == 0)
        {
            anim.SetBool("walk", false);
        }



        if (Input.GetKey(KeyCode.A))
        {
            transform.localScale = new Vector3(18.72544f, 18.72544f, 18.72544f);
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.localScale = new Vector3(-18.72544f, 18.72544f, 18.72544f);
        }
        // Attacks need izin; the "tetik" trigger clears it together with yürü.
        if (Input.GetMouseButton(0) && izin)
        {
            attack();
        }


        // At can 10 no branch matches and the colour is left as it is; for example, can 6 falls in
        // the second band and gives (255,190,190,210).
        if(can <= 9 && can > 7)
        {
            sp.color = new Color32(255, 255, 255, 255);
        }
        else if(can <= 7 && can > 5)
        {
            sp.color = new Color32(255, 190, 190, 210);
        }
        else if (can <= 5 && can > 3)
        {
            sp.color = new Color32(255, 140, 140, 180);
        }
        else if (can <= 3 && can > 0)
        {
            sp.color = new Color32(255, 120, 120, 150);
        }
        // Checking sp.enabled starts Respawn once per death, since the sprite stays hidden until
        // Respawn finishes; can is an int, so this means 0 or less.
        if(can <= 0.1f && sp.enabled)
        {
            sp.enabled = false;
            StartCoroutine(Respawn());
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
        if(collision.gameObject.name == "tetik")
        {
            ani.efekt(ışık);
            izin = false;
            yürü = false;
        }
        if (collision.gameObject.name == "yumruk")
        {
            can -= 1;
        }
        if(collision.gameObject.name == "square")
        {
            if(sq.transform.position.x < 0)
            {
                // Pushes left when the square is left of world x 0 and right when it is right of
                // it; with a 0.02 s fixed step the force is 5000 × -10 × 0.02 = -1000, and at x
                // exactly 0 no force applies.
                rb.AddForce(new Vector2(5000f * -10 * Time.fixedDeltaTime, 0f));
            }
            if (sq.transform.position.x > 0)
            {
                rb.AddForce(new Vector2(5000f * 10 * Time.fixedDeltaTime, 0f));
            }
        }


        
    }
    IEnumerator Respawn()
    {
        yield return new WaitForSeconds(1f);
        transform.position = spawner.position;
        sp.enabled = true;
        // Restoring can to 10 ends the death state, and because sp was re-enabled, the next death
        // can start Respawn again.
        can = 10;
    }
}
