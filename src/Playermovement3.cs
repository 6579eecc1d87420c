/*
 * Uses the same combat-scene player loop as Playermmovement, with a larger sprite scale and a
 * different effect hook. Input drives velocity each physics step, A and D flip the sprite, and a
 * held left button keeps restarting the attack animation. Health can drives the sprite tint, and a
 * hide-and-respawn cycle runs at zero. A trigger named "tetik2" passes ışık to a Yıldırımefekti2
 * through ani.efekt3, while "yumruk" and "kalpp" hits each remove one health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Playermovement3 : MonoBehaviour
{

    [Header("-----Others-----")]
    public dialog3 di;

    public int level;
    public Transform sq;
    public SpriteRenderer sp;
    public Transform spawner;

    [Header("-----efektler-----")]
    public Yıldırımefekti2 ani;
    public GameObject ışık;


    [Header("-----KARAKTER FİZİĞİ-----")]
    public float speed;
    private Rigidbody2D rb;
    public Animator anim;
    public float delayTime = 0.5f;
    public int can = 10;
    public bool izin, yürü = true;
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

        // These values use the speed set on the previous step; the yürü check that follows decides
        // the speed for the next step. When yürü is false, speed becomes 0 and movement stops one
        // step later.
        float x = Input.GetAxisRaw("Horizontal") * speed * Time.deltaTime;
        float y = Input.GetAxisRaw("Vertical") * speed * Time.deltaTime;

        rb.velocity = new Vector2(x, y);

        if (yürü == true)
        {
            speed = 250;
        }
        else { speed = 0; }

        // Walking is shown whenever either axis is nonzero. Otherwise the walk flag is cleared.
        if (x != 0 || y != 0)
        {
            anim.SetBool("walk", true);
        }
        else if (x == 0 || y == 0)
        {
            anim.SetBool("walk", false);
        }

        if (Input.GetKey(KeyCode.A))
        {
            this.transform.localScale = new Vector3(9.153826f, 9.153826f, 9.153826f);
        }

        if (Input.GetKey(KeyCode.D))
        {
            this.transform.localScale = new Vector3(-9.153826f, 9.153826f, 9.153826f);

        }

        if (Input.GetMouseButton(0) && izin)
        {
            attack();
        }

        // Ranges overlap at 7, 5 and 3, and the earlier branch wins. Full health 10 is outside
        // every branch, so the colour left from before is kept.
        if (can <= 9 && can >= 7)
        {
            sp.color = new Color32(255, 255, 255, 255);
        }
        else if (can <= 7 && can >= 5)
        {
            sp.color = new Color32(255, 190, 190, 210);
        }
        else if (can <= 5 && can >= 3)
        {
            sp.color = new Color32(255, 140, 140, 180);
        }
        else if (can <= 3 && can >= 0)
        {
            sp.color = new Color32(255, 120, 120, 150);
        }

        // Hiding the sprite both marks the death and stops this block from starting a second
        // Respawn. Respawn moves the player to spawner after 1 s, shows the sprite and refills can
        // to 10.
        if (can <= 0.1 && sp.enabled)
        {
            sp.enabled = false;
            StartCoroutine(Respawn());
        }
        
    }



    public void attack()
    {
        StartCoroutine(AttackRoutine());
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "tetik2")
        {
            ani.efekt3(ışık);
        }

        if (collision.gameObject.name == "yumruk")
        {


            can--;

        }

        if (collision.gameObject.tag == "kalpp")
        {
            can--;
            // Each "kalpp" object is removed on contact, so it can cost health only once.
            Destroy(collision.gameObject);
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "square")
        {
            // Pushes the body away horizontally according to sq's side of x 0. For example, a 0.02
            // s fixed step gives ±1000 units of force.
            if (sq.transform.position.x < 0)
            {

                rb.AddForce(new Vector2(-50000 * Time.fixedDeltaTime, 0));

            }
            else if (sq.transform.position.x > 0)
            {
                rb.AddForce(new Vector2(50000 * Time.fixedDeltaTime, 0));
            }
        }
    }


    IEnumerator Respawn()
    {
        yield return new WaitForSeconds(1);
        this.transform.position = spawner.transform.position;
        sp.enabled = true;
        can = 10;
    }

    IEnumerator AttackRoutine()
    {
        anim.SetBool("atack", true);
        yield return new WaitForSeconds(0.5f);
        anim.SetBool("atack", false);

    }
}
