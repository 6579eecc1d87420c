/*
 * Handles two choices. intihar sets the player's "öldüm" animation flag and shows siyahlık, which
 * is hidden in Start. savaşıcak calls s.fighting() and lets playerm attack and walk again.
 */
using UnityEngine;

public class Secimmanager : MonoBehaviour
{
    public sonmovement playerm;
    
    public Animator player;
    public GameObject siyahlık;

    public silüetmovement s;

    private void Start()
    {
        siyahlık.SetActive(false);
    }

    public void intihar()
    {
        player.SetBool("öldüm", true);
        siyahlık.SetActive(true);
    }

    public void savaşıcak()
    {
        s.fighting();
        playerm.izin = true;
        playerm.yürü = true;
    } 
    
}
