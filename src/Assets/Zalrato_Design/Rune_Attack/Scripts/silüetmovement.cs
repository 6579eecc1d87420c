/*
 * Controls an enemy silhouette that faces the player every physics step. It walks toward the
 * player only when the player is inside agroRange, closer than 5 units, and manaİ is exactly 3,
 * and kalanzaman counts down while it chases. Sword hits lower a ten-point health and shake the
 * camera. At zero it triggers yy's effect on ışık and is destroyed after 0.4 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class silüetmovement : MonoBehaviour
{
    public Transform player;
    public Slider mana;
    public float manaİ;
    public float kalanzaman;
    float timed = 1f;
    float can = 10f;
    public float MoveSpeed;
    public Rigidbody2D rb;
    public Vector2 movement;
    public float agroRange;
    Animator anim;
    public GameObject ışık;
    public Animator cam;
    public sonyıldırım yy;
    public sondialog ind;
    // Start is called before the first frame update
    void Start()
    {
        

        anim = GetComponent<Animator>(); 
    }

    // Update is called once per frame
    void Update()
    {

        if (can <= 0.1f)
        {
            yy.efekt(ışık);
            Destroy(gameObject, 0.4f);
        }
    }
    void FixedUpdate()
    {
        float distance = Vector2.Distance(transform.position, player.position);
        Vector3 direction = player.position - transform.position;
        direction.Normalize();
        movement = direction;
        // Both distance limits apply, so an agroRange above 5 acts like 5; the float manaİ must
        // equal 3 exactly.
        if (distance < agroRange && manaİ == 3 && distance < 5)
        {
         ChasePlayer();
         kalanzaman -= 1 * Time.deltaTime;
        }
        if (transform.position.x < player.position.x)
        {
            // The sign of the x scale mirrors the sprite; when the x positions are equal, neither
            // branch runs and the last facing stays.
            transform.localScale = new Vector2(-24.87196f, 24.87196f);
        }

        if (transform.position.x > player.position.x)
        {
            transform.localScale = new Vector2(24.87196f, 24.87196f);
        }
    }
    private void ChasePlayer()
    {
        MovePosition(movement);
    }

    private void stop()
    {
        rb.velocity = Vector3.zero;
    }

    private void MovePosition(Vector2 direction)
    {
        // Moves by MoveSpeed times Time.deltaTime per physics step, which is the fixed step inside
        // FixedUpdate, and switches the animator to walking.
        rb.MovePosition((Vector2)transform.position + (direction * MoveSpeed * Time.deltaTime));
        anim.SetBool("fight", false);
        anim.SetBool("walk", true);
    }
    public void fighting()
    {
        anim.SetBool("fight", true);
        anim.SetBool("walk", false);
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "kılıç")
        {
            
            can--;
            StartCoroutine(ShakeCamera());
        }
    }
    IEnumerator ShakeCamera()
    {
        cam.SetBool("shake", true);
        yield return new WaitForSeconds(0.3f);
        cam.SetBool("shake", false);
    }
}
