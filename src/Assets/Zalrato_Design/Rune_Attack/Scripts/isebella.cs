/*
 * Once em.enemyCan is at or below 0.1, spawns a "kalp" prefab from Resources and sets the "figth"
 * animation, first after about 2.9 s and then about every 2.9 s. Three hits from an object named
 * "kılıç" empty its health, shaking the camera each time. At zero it flashes ışık through yy,
 * schedules its own destruction after 0.4 s and loads the scene "New Scene".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class isebella : MonoBehaviour
{
    Animator anim;
    float timed=3f;
    float can = 3f;
    public EnemySettings em;
    public GameObject ışık;
    public Animator cam;
    public Yıldırımefekti2 yy;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>(); 
    }

    // Update is called once per frame
    void Update()
    {
        if (em.enemyCan <= 0.1f)
        {
            timed -= 1 * Time.deltaTime;
            if (timed <= 0.1f)
            {
                fighting();
                timed = 3;
            }

        }
        if (can <= 0.1f)
        {
            yy.efkt(ışık);
            Destroy(gameObject,0.4f);
           
            SceneManager.LoadScene("New Scene");
        }
    }
    public void fighting()
    {
        Instantiate(Resources.Load("kalp"), transform.position, transform.rotation);
        anim.SetBool("figth", true);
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
