/*
 * Types the final scene's sentences letter by letter and shows devamet once a sentence is
 * complete, while nextSenteces advances and counts its calls in index2. sa types the first
 * sentence when index is 0. When index2 is 6, sa plays a light flash that makes sol and sağ
 * appear, which Start hid along with ışık.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class sondialog : MonoBehaviour
{
    public string[] sentences;
    public int index;
    public int index2;
    public TextMeshProUGUI textdisplay;
    public float typingSpeed;
    public GameObject devamet;
    public sonmovement pm;

    public GameObject sol;
    public GameObject sağ;
    public GameObject ışık;
   

    void Start()
    {
        index = 0;

        ışık.SetActive(false);
        sol.SetActive(false);
        sağ.SetActive(false);
        
    }
    void Update()
    {
        if (textdisplay.text == sentences[index])
        {
            devamet.SetActive(true);
        }
        
    }

    IEnumerator Type()
    {
        foreach (char letter in sentences[index].ToCharArray())
        {
            textdisplay.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    public void nextSenteces()
    {
        devamet.SetActive(false);
        index2 += 1;
        if (index < sentences.Length - 1)
        {
            index++;
            textdisplay.text = "";
            StartCoroutine(Type());
            devamet.SetActive(false);
        }
        else
        {
            textdisplay.text = "";
        }
    }
   
    public void sa()
    {
        // This branch does not return, so the index2 check also runs on the first call, which
        // matters only if index2 is already 6.
        if(index == 0)
        {
            StartCoroutine(Type());
        }

        
        
        if(index2 == 6)
        {
            StartCoroutine(Flash());
            IEnumerator Flash()
            {
                ışık.SetActive(false);
                ışık.SetActive(false);
                yield return new WaitForSeconds(0.1f);
                ışık.SetActive(true);
                yield return new WaitForSeconds(0.2f);
                ışık.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                ışık.SetActive(true);
                // sol and sağ appear on the second flash, about 0.5 s after the call, and the
                // light goes out 0.2 s later.
                sol.SetActive(true);
                sağ.SetActive(true);
                yield return new WaitForSeconds(0.2f);
                ışık.SetActive(false);
            }
 
        }
    }
}
