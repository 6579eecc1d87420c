/*
 * Plays short lightning flashes by switching a given object on and off between coroutine waits,
 * and ties some of them to the dialog3 text and the Playermovement3 flags. efekt3 freezes the
 * player (yürü and izin false) before flashing and then has texts type its current sentence.
 * efektsa flashes, then releases the player and hides tetik2. efekt3off flashes, types and
 * releases, while efkt only flashes. Each call starts its own coroutine, so overlapping calls
 * toggle the same object together.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Yıldırımefekti2 : MonoBehaviour
{
    public Playermovement3 pm3;
    public dialog3 texts;

    public GameObject tetik;
    public GameObject isabella;
    public GameObject tetik2;
    // Start is called before the first frame update
    void Start()
    {
          
    }

    public void efekt3(GameObject yıldırım)
    {
        StartCoroutine(Flash());
        IEnumerator Flash()
        {
            pm3.yürü = false;
            pm3.izin = false;
            // Pattern: on 0.1 s, off 0.2 s, on 0.1 s, then off, so the sentence starts typing
            // about 0.4 s after the call while the player stays frozen.
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(false);

            texts.sa2();
        }
      
    }
 
 
    public void efkt(GameObject yıldırım)
    {
        StartCoroutine(Flash());
        IEnumerator Flash()
        {
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(false);
        }

    }

    public void efektsa(GameObject yıldırım)
    {
        StartCoroutine(Flash());
        IEnumerator Flash()
        {
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(false);
            // Movement and input come back only after both flashes finish, so the player cannot
            // act during the effect.
            pm3.yürü = true;
            pm3.izin = true;
            tetik2.SetActive(false);
        }

    }

    public void efekt3off(GameObject yıldırım)
    {
        StartCoroutine(Flash());
        IEnumerator Flash()
        {
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(true);
            // Typing and the movement release happen while the object is still lit; it goes dark
            // 0.1 s later.
            texts.sa2();
            pm3.yürü = true;
            pm3.izin = true;
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(false);
        }
    }
    
}
