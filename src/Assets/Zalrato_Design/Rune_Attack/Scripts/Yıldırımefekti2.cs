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

    public void efekt3(GameObject yıldırım3)
    {
        StartCoroutine(bv());
        IEnumerator bv()
        {
            pm3.yürü = false;
            pm3.izin = false;
            yıldırım3.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım3.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            yıldırım3.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım3.SetActive(false);

            texts.sa2();
        }
      
    }
 
 
    public void efkt(GameObject yıldırım33)
    {
        StartCoroutine(bw());
        IEnumerator bw()
        {
            yıldırım33.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım33.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            yıldırım33.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım33.SetActive(false);
        }

    }

    public void efektsa(GameObject yıldırım22)
    {
        StartCoroutine(bx());
        IEnumerator bx()
        {
            yıldırım22.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım22.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            yıldırım22.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım22.SetActive(false);
            pm3.yürü = true;
            pm3.izin = true;
            tetik2.SetActive(false);
        }

    }

    public void efekt3off(GameObject yıldırım3off)
    {
        StartCoroutine(by());
        IEnumerator by()
        {
            yıldırım3off.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            yıldırım3off.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            yıldırım3off.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            yıldırım3off.SetActive(true);
            texts.sa2();
            pm3.yürü = true;
            pm3.izin = true;
            yield return new WaitForSeconds(0.1f);
            yıldırım3off.SetActive(false);
        }
    }
    
}
