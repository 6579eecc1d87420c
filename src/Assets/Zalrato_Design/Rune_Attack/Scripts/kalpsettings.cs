using System.Collections;
using UnityEngine;

public class kalpsettings : MonoBehaviour
{
    public Vector2 movement;
    private Rigidbody2D rb;
    private Transform player;

    public float kalpmove = 2f;
    Animator Camera;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        Destroy(gameObject, 3f);
        Camera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        float distance = Vector2.Distance(transform.position, player.position);
        Vector3 direction = player.position - transform.position;
        direction.Normalize();
        movement = direction;
        MovePosition(movement);
    }
    private void MovePosition(Vector2 Distance)
    {
        rb.MovePosition((Vector2)transform.position + (Distance * kalpmove * Time.deltaTime));
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "kılıç")
        {
            Destroy(gameObject);
            // the heart is gone at the end of this frame, so the player's script runs the shake
            player.GetComponent<MonoBehaviour>().StartCoroutine(sarsıntı());
        }
    }
    IEnumerator sarsıntı()
    {
        Camera.SetBool("shake", true);
        yield return new WaitForSeconds(0.3f);
        Camera.SetBool("shake", false);
    }
}
