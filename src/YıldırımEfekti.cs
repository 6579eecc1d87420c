/*
 * Plays a lightning flash by toggling the passed GameObject on a fixed timeline while pm.yürü is
 * false. efekt ends by advancing the dialog2 text through texts.sa(). efektoff instead hides sp,
 * restores walking and disables tetik. sp starts hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class YıldırımEfekti : MonoBehaviour
{
    public Playermmovement pmY;
    public player2movement pm;
    public dialog2 texts;
    public GameObject sp, tetik;
    
    void Start()
    {
        sp.SetActive(false);
    }

    public void efekt(GameObject yıldırım)
    {
        // Timeline: on at 0, still on at 0.1 s, off at 0.3 s, on again at 0.4 s with the dialog
        // step, off at 0.5 s. Walking is not restored in this path.
        StartCoroutine(FlashOn());

        IEnumerator FlashOn()
        {

            pm.yürü = false;
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(true);
            texts.sa();
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(false);

        }
    }
    public void efektoff(GameObject yıldırım)
    {
        StartCoroutine(FlashOff());

        IEnumerator FlashOff()
        {
            pm.yürü = false;
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            yıldırım.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(true);
            // Hides sp during the last bright moment, before the flash ends and control returns.
            sp.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            yıldırım.SetActive(false);
            pm.yürü = true;
            tetik.SetActive(false);
           

        }
    }
   
    
}
