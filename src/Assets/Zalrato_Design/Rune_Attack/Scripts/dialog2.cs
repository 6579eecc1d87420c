/*
 * Runs a typed dialog without sound and checks the advance count after every nextSenteces call to
 * fire effects through saas. On the 13th advance it starts a lightning effect on ışık and shows
 * the three doors. On the 18th it turns the effect off and lets the player walk again. sa types
 * the first sentence and shows silüet.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;


public class dialog2 : MonoBehaviour
{
    public string[] sentences;
    public int index;
    public int index2;
    public TextMeshProUGUI textdisplay;
    public float typingSpeed;
    public YıldırımEfekti saas;
    public DoorManager doors;
    public GameObject kapı1;
    public GameObject kapı2;
    public GameObject kapı3;
    public GameObject ışık;
    public GameObject devamet;
    public GameObject silüet;
    public player2movement pm;
    void Start()
    {
        index = 0;

        kapı1.SetActive(false);
        kapı2.SetActive(false);
        kapı3.SetActive(false);
        ışık.SetActive(false);
        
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
        // efektler runs after the sentence has changed, so index2 already includes this advance.
        efektler();
    }

    public void efektler()
    {
        // Exact equality makes each effect fire on a single advance; later calls leave the doors
        // and walking as they are.
        if(index2 == 13)
        {
            saas.efekt(ışık);
            kapı1.SetActive(true);
            kapı2.SetActive(true);
            kapı3.SetActive(true);
        }
        if(index2 == 18)
        {
            saas.efektoff(ışık);
            pm.yürü = true;
        }
    }
    public void sa()
    {
        if(index == 0)
        {
            StartCoroutine(Type());
            silüet.SetActive(true);
        }
    }
}
