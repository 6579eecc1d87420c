/*
 * Plays lightning flashes by toggling a passed-in object from coroutines while changing pmY's yürü
 * and izin flags. efekt clears yürü, flashes, calls texts.sa() during the last pulse and then sets
 * izin. efektoff flashes, hides sp, sets yürü again and disables tetik. sp starts hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sonyıldırım : MonoBehaviour
{
    public sonmovement pmY;

    public sondialog texts;
    public GameObject sp;
    public GameObject tetik;

    // Start is called before the first frame update
    void Start()
    {

        sp.SetActive(false);
    }

    public void efekt(GameObject yıldırım)
    {
        StartCoroutine(FlashOn());

        // The sequence lasts 0.5 s: lit from 0 to 0.3 s, because the repeated SetActive(true)
        // keeps it on, dark from 0.3 to 0.4 s, then lit again.
        IEnumerator FlashOn()
        {
            pmY.yürü = false;
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.2f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(true);
            texts.sa();
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(false);
            // efekt leaves yürü false; only efektoff sets it back to true here.
            pmY.izin = true;
        }
    }
    public void efektoff(GameObject yıldırım)
    {
        StartCoroutine(FlashOff());

        IEnumerator FlashOff()
        {
            pmY.yürü = false;
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(.2f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(true);
            
            
            sp.SetActive(false);
            yield return new WaitForSeconds(.1f);
            yıldırım.SetActive(false);
            pmY.yürü = true;
            // tetik is disabled only after the full 0.5 s flash has finished.
            tetik.SetActive(false);
        }
    }

   
}
