/*
 * Holds the player's attack permission izin and health can. A left click only logs while izin is
 * true, and each entry into a trigger tagged "EnemyDamageSize" takes one from can.
 */
using UnityEngine;



public class PlayerFighting : MonoBehaviour
{
    [Header("-----Karakterin Fiziği-----")]
    public Rigidbody2D rb;

    [Header("-----Karakterin eşyaları------")]
    public GameObject kılınc; 

    [Header("-----Karakterin diğer özellikleri-----")]
    public Animator anim;
    public bool izin;

    public int can = 3;



    // Start is called before the first frame update
    void Start()
    {

        // Other scripts, such as PlayerMovement, toggle izin while a dialogue or door prompt is
        // active.
        izin = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && izin)
        {
            Debug.Log("ateş etti");
        }


        if (Input.GetMouseButtonUp(0))
        {

        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "EnemyDamageSize")
        {
            can -= 1;
            Debug.Log("Karakter öldü");
        }
    }
}
