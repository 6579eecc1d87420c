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
        StartCoroutine(efktt());

        IEnumerator efktt()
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
            pmY.izin = true;
        }
    }
    public void efektoff(GameObject yıldırım2)
    {
        StartCoroutine(efktt());

        IEnumerator efktt()
        {
            pmY.yürü = false;
            yıldırım2.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım2.SetActive(true);
            yield return new WaitForSeconds(.2f);
            yıldırım2.SetActive(false);
            yield return new WaitForSeconds(.1f);
            yıldırım2.SetActive(true);
            
            
            sp.SetActive(false);
            yield return new WaitForSeconds(.1f);
            yıldırım2.SetActive(false);
            pmY.yürü = true;
            tetik.SetActive(false);
        }
    }

   
}
