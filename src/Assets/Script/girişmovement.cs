/*
 * Each physics step sets this body's velocity from the raw input axes, and any collision at all
 * loads the "oda sahnesi" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class girişmovement : MonoBehaviour
{

    public Rigidbody2D rb;
    public float speed;


    void FixedUpdate()
    {
        // Inside FixedUpdate, deltaTime is the fixed step, so speed 100 with a 0.02 s step gives a
        // velocity of 2.
        float moveX = Input.GetAxisRaw("Horizontal") * speed * Time.deltaTime;
        float moveY = Input.GetAxisRaw("Vertical") * speed * Time.deltaTime;
        rb.velocity = new Vector2(moveX, moveY);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        SceneManager.LoadScene("oda sahnesi");
    }
}
