/*
 * Types a dialog that hands over to a fight. On the fifth advance it flashes ışık through
 * yıldırımefekti2, hides the text box and activates the enemy that Start hid. When an advance
 * lands on index 3 with em.enemyCan at or below zero, it jumps to sentence 4, stops any typing,
 * restores the text box and types again. sa2 is also the entry point Yıldırımefekti2 uses to type
 * the current sentence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;


public class dialog3 : MonoBehaviour
{
    public string[] sentences;
    public int index;
    public int index2;
    public TextMeshProUGUI textdisplay;
    public float typingSpeed;
    public GameObject devamet;
    public Yıldırımefekti2 yıldırımefekti2;
    public GameObject ışık;
    public GameObject textbackground;
    public GameObject enemy;
    public EnemySettings em;
    void Start()
    {
        index = 0;

        enemy.SetActive(false);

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
        // This check runs after index was advanced, so it fires when the advance landed on
        // sentence 3; efektler2 then moves to sentence 4 straight away.
        if (index == 3 && em.enemyCan <= 0)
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
        // Stopping all coroutines ends any sentence still being typed, which would otherwise keep
        // appending letters after the text is cleared.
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
