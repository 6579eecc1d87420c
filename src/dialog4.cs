/*
 * Types sentences into a TextMeshPro label one character at a time and shows devamet once the
 * label matches the current sentence. nextSenteces advances index, capped at the last sentence,
 * and index2, which has no cap. When index2 reaches 5, it calls yıldırımefekti2.efektsa with ışık,
 * hides the text box and activates the enemy. At index 3, if the enemy's health is at or below
 * zero, the dialog jumps to sentence 4 and retypes it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System;

public class Dialog4 : MonoBehaviour
{

    public string[] sentences;
    public int index,index2;
    public TextMeshProUGUI textdisplay;
    public float typingSpeed;
    public GameObject devamet;

    public yıldırımmanager2 yıldırımefekti2;
    public GameObject ışık,textbackground,enemy;

    public EnemySettings em;

    // Start is called before the first frame update
    void Start()
    {
        index = 0;
        enemy.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Because this is an exact match, devamet appears only after Type has written every
        // character of the current sentence.
        if(textdisplay.text == sentences[index])
        {
            devamet.SetActive(true);
           
        }
        
    }

    IEnumerator Type()
    {
        foreach (char l in sentences[index].ToCharArray())
        {
            textdisplay.text += l; //UI'ya ileti anında gönderir
            yield return new WaitForSeconds(typingSpeed); //yazınnın yazılma hızının olduğu kod kısmıdır
        }
    }

    public void nextSenteces()
    {
        devamet.SetActive(false);
        index2+=1;
        // Example: with 5 sentences, index stops at 4. Later calls only clear the label and keep
        // raising index2.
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

        if(index == 3 && em.enemyCan <= 0)
        {
            efektler2();
        }
        
        
        efektler();
    }

    public void efektler()
    {
        if (index2 == 5)
        {
            yıldırımefekti2.efektsa(ışık);
            textbackground.SetActive(false);
            textdisplay.enabled = false;
            enemy.SetActive(true);
        }
    }

    public void efektler2()
    {
        if (em.enemyCan <= 0)
        {
            index = 4;
            // Stops any Type still writing so that two typings do not interleave in the cleared
            // label.
            StopAllCoroutines();
            textdisplay.text = "";

            textdisplay.enabled = true;
            textbackground.SetActive(true);

            sa2();
        }
    }

    public void sa2()
    {
        StartCoroutine(Type());
    }
}
