/*
 * Homes in on the object tagged "Player" every frame at kalpmove units per second and destroys
 * itself after 3 s. If its trigger touches an object named "kılıç", it destroys itself at once and
 * plays the "shake" animation on the main camera's Animator for 0.3 s.
 */
using System.Collections;
using UnityEngine;

public class şırınga : MonoBehaviour
{
    public float kalpmove = 2f;
    public Vector2 movement;
    private Rigidbody2D rb;
    private Transform player;
    private Animator cam;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();


        Destroy(gameObject,3f);

        cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 dir = (player.position - transform.position);
        // Normalizing keeps the speed the same at any distance; at 60 fps with kalpmove 2, each
        // frame moves about 0.033 units.
        dir.Normalize();
        movement = dir;

        MovePosition(movement);
    }

    void MovePosition(Vector2 direction)
    {
        rb.MovePosition((Vector2)transform.position + (direction * kalpmove * Time.deltaTime));
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "kılıç")
        {


            Destroy(gameObject);
            // the syringe is gone at the end of this frame, so the player's script runs the shake
            player.GetComponent<MonoBehaviour>().StartCoroutine(ShakeCamera());
        }

    }

    IEnumerator ShakeCamera()
    {
        // The "shake" bool must exist on the camera's Animator controller; it is cleared again
        // after 0.3 s.
        cam.SetBool("shake", true);
        yield return new WaitForSeconds(0.3f);
        cam.SetBool("shake", false);
    }
}
