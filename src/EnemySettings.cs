/*
 * Runs an enemy that chases the player in bursts, tints its sprite by health, flips to face the
 * player, and is destroyed once its health runs out. FixedUpdate moves it only while manaİ is
 * exactly 3 and the player is closer than both agroRange and 5 units, and each such step drains
 * kalanzaman. Update drains manaİ once kalanzaman hits zero, which stops the chase until both
 * values are refilled. Each trigger tagged "Damagesize" costs one health and plays a shake on a
 * separate camera Animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemySettings : MonoBehaviour
{
    [Header("-----Düşmanın FİZİĞİ-----")]
    public Rigidbody2D rb;
    public BoxCollider2D bx2D;
    public SpriteRenderer SP;
    public Animator anim;
    
    


    [Header("-----Düşmanın Diğer özellikleri-----")]
    public float agroRange;
    public Animator camera;
    public Slider mana;
    public float manaİ,kalanzaman;

    [Header("-----Dünya Objeleri-----")]
    public Transform player;
    Yıldırımefekti2 yıldırım;
    public GameObject ışık;

    public int enemyCan = 10;
    public float MoveSpeed = 10f;
    public Vector2 movement;



    // Start is called before the first frame update
    void Start()
    {

        mana.maxValue = 3;

        mana.minValue = 0;

        manaİ = 3;
        kalanzaman = 8;

    }


    // Update is called once per frame
    void Update()
    {

        // The slider mirrors manaİ every frame, within the 0–3 range set in Start.
        mana.value = manaİ;

        anim.SetBool("kavga", true);

        if(kalanzaman <= 0)
        {
            // Worked example: after about 8 s of chasing, kalanzaman reaches 0 and manaİ falls by
            // 1 per second. About 2.9 s later it is below 0.1 and both values reset. During that
            // time the chase check fails because manaİ is not 3.
            manaİ -= 1f*Time.deltaTime;

            if(manaİ <= 0.1f && manaİ != 3)
            {
                kalanzaman = 8;
                manaİ = 3;
            }
        }
        
        // Branches are tested top-down, so shared bounds go to the earlier branch: 6 is white and
        // 4 gets the second tint. A health of 10 or 1 matches no branch and keeps the current
        // colour.
        if(enemyCan <= 9 && enemyCan >= 6)
        {
            SP.color = new Color32(255, 255, 255, 255);
            Debug.Log("beyaz sa");

        }else if(enemyCan <= 6 && enemyCan >= 4)
        {
            SP.color = new Color32(255, 170, 170, 200);
            Debug.Log("kırmızıya yakın");

        }else if(enemyCan <= 4 && enemyCan >= 2)
        {
            SP.color = new Color32(255, 95, 95, 150);
        }else if(enemyCan <= 0)
        {
            SP.color = new Color32(255, 15, 15, 100);
        }

        // DieRoutine waits 0.5 s and then asks Destroy for a further 0.5 s delay, so the object
        // goes about 1 s after health reaches zero.
        if (enemyCan <= 0.1f)
        {
            StartCoroutine(DieRoutine());
        }

    }




    private void FixedUpdate()
    {


        float Distance = Vector2.Distance(transform.position, player.position);

        Vector3 Direction = player.position - transform.position;
        Direction.Normalize();

        movement = Direction;

        if (Distance < agroRange && manaİ == 3.0f && Distance < 5)
        {
            ChasePlayer();
            kalanzaman-=1f*Time.deltaTime;

        }
        
        // The sign of the x scale mirrors the sprite toward the player. At equal x neither branch
        // runs and the facing stays as it was.
        if(transform.position.x < player.position.x)
        {
            transform.localScale = new Vector2(-7.4771f, 7.4771f);
        }
        
        if(transform.position.x > player.position.x)
        {
             
            
            transform.localScale = new Vector2(7.4771f, 7.4771f);

        }
        

    }

    void ChasePlayer()
    {

        MovePosition(movement);

    }

    void stop()
    {
        rb.velocity = Vector3.zero;
    }

    void MovePosition(Vector2 direction)
    {
        // Moves MoveSpeed units per second along the normalized direction. For example, MoveSpeed
        // 10 with a 0.02 s fixed step moves 0.2 units per step.
        rb.MovePosition((Vector2)transform.position + (direction * MoveSpeed * Time.deltaTime));

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Damagesize")
        {
            enemyCan--;
            StartCoroutine(ShakeCamera());
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // Touching the player zeroes the body's velocity.
            stop();
        }


    }

    IEnumerator DieRoutine()
    {
        anim.SetBool("kavga", false);


        yield return new WaitForSeconds(0.5f);
        Destroy(this.gameObject, 0.5f);
    }

    IEnumerator ShakeCamera()
    {
        camera.SetBool("shake", true);
        yield return new WaitForSeconds(0.3f);
        camera.SetBool("shake", false);
    }

}
