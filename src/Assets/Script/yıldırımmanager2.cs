/*
 * Each public method starts a coroutine that flashes the given object and changes pm3's yürü and
 * izin flags differently. efekt3 clears both flags and then calls texts.sa2(). efkt only flashes.
 * efektsa flashes, sets both flags and disables tetik. efekt3off flashes, calls sa2 and sets both
 * flags before its last pulse ends. A new call does not stop a coroutine that is already running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class yıldırımmanager2 : MonoBehaviour
{

    public Playermmovement pm3;

    public Dialog4 texts;
    public GameObject tetik;
    void Start()
    {
        
    }

    public void efekt3(GameObject yıldırım)
    {
        StartCoroutine(Flash());

        // Two 0.1 s pulses separated by 0.2 s of darkness; the sequence ends 0.4 s after the call.
        IEnumerator Flash()
        {
            pm3.yürü = false;
            pm3.izin = false;
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(.2f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(false);
            // The flags stay false after this method; in this class, only efektsa and efekt3off
            // set them true again.
            texts.sa2();
            
        }
    }
    public void efkt(GameObject yıldırım)
    {
        StartCoroutine(Flash());

        IEnumerator Flash()
        {
            
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(.2f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(false);
            

        }
    }
    public void efektsa(GameObject yıldırım)
    {
        StartCoroutine(Flash());

        IEnumerator Flash()
        {
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(.2f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(false);

            pm3.yürü = true;
            pm3.izin = true;
            // tetik is switched off only after both flags have been restored.
            tetik.SetActive(false);
        }
    }
    public void efekt3off(GameObject yıldırım)
    {
        StartCoroutine(Flash());

        IEnumerator Flash()
        {
            // This pattern differs from the others: the object stays lit for 0.3 s, goes dark for
            // 0.1 s, then lights again.
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.2f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(true);
            texts.sa2();

            // The flags are set while the final pulse is still visible, 0.1 s before it goes dark.
            pm3.yürü = true;
            pm3.izin = true;
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(false);

        }
    }
}
