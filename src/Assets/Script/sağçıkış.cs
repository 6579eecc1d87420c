/*
 * Loads the "oda sahnesi" scene only when this collider touches an object named exactly "sağ".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class sağçıkış : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "sağ")
        {
            SceneManager.LoadScene("oda sahnesi");
        }
    }
}
