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
    public void efektoff(GameObject yıldırım2)
    {
        StartCoroutine(FlashOff());

        IEnumerator FlashOff()
        {
            pm.yürü = false;
            yıldırım2.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım2.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            yıldırım2.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            yıldırım2.SetActive(true);
            sp.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            yıldırım2.SetActive(false);
            pm.yürü = true;
            tetik.SetActive(false);
           

        }
    }
   
    
}
