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

    public void efekt3(GameObject yıldırım3)
    {
        StartCoroutine(efktt());

        IEnumerator efktt()
        {
            pm3.yürü = false;
            pm3.izin = false;
            yıldırım3.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım3.SetActive(false);
            yield return new WaitForSeconds(.2f);
            yıldırım3.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım3.SetActive(false);
            texts.sa2();
            
        }
    }
    public void efkt(GameObject yıldırım33)
    {
        StartCoroutine(dfkt());

        IEnumerator dfkt()
        {
            
            yıldırım33.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım33.SetActive(false);
            yield return new WaitForSeconds(.2f);
            yıldırım33.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım33.SetActive(false);
            

        }
    }
    public void efektsa(GameObject yıldırım22)
    {
        StartCoroutine(efktt());

        IEnumerator efktt()
        {
            yıldırım22.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım22.SetActive(false);
            yield return new WaitForSeconds(.2f);
            yıldırım22.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım22.SetActive(false);

            pm3.yürü = true;
            pm3.izin = true;
            tetik.SetActive(false);
        }
    }
    public void efekt3off(GameObject yıldırım3off)
    {
        StartCoroutine(efktt());

        IEnumerator efktt()
        {
            yıldırım3off.SetActive(true);
            yield return new WaitForSeconds(.1f);
            yıldırım3off.SetActive(true);
            yield return new WaitForSeconds(.2f);
            yıldırım3off.SetActive(false);
            yield return new WaitForSeconds(.1f);
            yıldırım3off.SetActive(true);
            texts.sa2();

            pm3.yürü = true;
            pm3.izin = true;
            yield return new WaitForSeconds(.1f);
            yıldırım3off.SetActive(false);

        }
    }
}
