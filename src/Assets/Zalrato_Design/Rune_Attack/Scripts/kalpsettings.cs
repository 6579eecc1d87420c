using System.Collections;
using UnityEngine;

/// <summary>
/// Homing projectile that moves toward the object tagged Player and removes itself after 3 s if it
/// is not hit. Objects tagged Player and MainCamera must exist at Start, and the camera one must
/// carry an Animator.
/// </summary>
public class kalpsettings : MonoBehaviour
{
    public Vector2 movement;
    private Rigidbody2D rb;
    private Transform player;

    public float kalpmove = 2f;
    Animator cam;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        Destroy(gameObject, 3f);
        cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 direction = player.position - transform.position;
        // Normalizing keeps the speed at kalpmove whatever the distance. At 2 units/s and 60 fps,
        // that is about 0.033 units per frame.
        direction.Normalize();
        movement = direction;
        MovePosition(movement);
    }
    private void MovePosition(Vector2 direction)
    {
        rb.MovePosition((Vector2)transform.position + (direction * kalpmove * Time.deltaTime));
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "kılıç")
        {
            Destroy(gameObject);
            // the heart is gone at the end of this frame, so the player's script runs the shake
            player.GetComponent<MonoBehaviour>().StartCoroutine(ShakeCamera());
        }
    }
    IEnumerator ShakeCamera()
    {
        cam.SetBool("shake", true);
        yield return new WaitForSeconds(0.3f);
        cam.SetBool("shake", false);
    }
}
