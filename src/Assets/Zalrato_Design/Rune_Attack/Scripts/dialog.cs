/*
 * Types a list of sentences letter by letter into a TextMeshPro field, playing a "yazı" sound per
 * letter, and shows the devamet object once the current sentence is fully shown. nextSenteces
 * advances, and sa starts the first sentence. At the 19th advance, sa runs a light flash that
 * reveals the three doors Start hid. From the third advance on, the player's speed is set to 250
 * every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class dialog : MonoBehaviour
{
    public string[] sentences;
    public int index;
    public int index2;
    public TextMeshProUGUI textdisplay;
    public float typingSpeed;
    public GameObject devamet;
    public PlayerMovement pm;

    public GameObject kapı1;
    public GameObject kapı2;
    public GameObject kapı3;
    public GameObject ışık;
   

    void Start()
    {
        index = 0;

        kapı1.SetActive(false);
        kapı2.SetActive(false);
        kapı3.SetActive(false);
        ışık.SetActive(false);
        devamet.SetActive(false);
    }
    void Update()
    {
        // Comparing the whole displayed string with the sentence means devamet appears only once
        // Type has appended the last letter.
        if (textdisplay.text == sentences[index])
        {
            devamet.SetActive(true);
        }
        if(index2 >= 3)
        {
            pm.speed = 250;
        }
    }

    IEnumerator Type()
    {
        foreach (char letter in sentences[index].ToCharArray())
        {
            textdisplay.text += letter;
            AudioManager.PlaySound("yazı");
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    public void nextSenteces()
    {
        devamet.SetActive(false);
        // index2 counts every call, including ones past the last sentence, so it keeps climbing
        // while index stops at sentences.Length - 1.
        index2 += 1;
        if (index < sentences.Length - 1)
        {
            index++;
            // Clearing first matters because Type appends to whatever text is already shown.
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
        if(index == 0)
        {
            StartCoroutine(Type());
            return;
        }

        
        
        // index2 == 19 means nextSenteces has been called 19 times; sa has to be called at that
        // point for the doors to appear.
        if(index2 == 19)
        {
            StartCoroutine(Flash());
            IEnumerator Flash()
            {
                kapı1.SetActive(false);
                kapı2.SetActive(false);
                kapı3.SetActive(false);

                ışık.SetActive(false);
                ışık.SetActive(false);
                yield return new WaitForSeconds(0.1f);
                ışık.SetActive(true);
                yield return new WaitForSeconds(0.2f);
                ışık.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                // The doors become active on the second light flash, about 0.5 s after the call.
                ışık.SetActive(true);
                kapı1.SetActive(true);
                kapı2.SetActive(true);
                kapı3.SetActive(true);
                yield return new WaitForSeconds(0.2f);
                ışık.SetActive(false);
            }
 
            
        }
    }
}
