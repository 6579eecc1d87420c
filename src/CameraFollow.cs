/*
 * Each frame, moves this object onto the player's exact position.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform player;
    void Update()
    {
        this.transform.position = player.transform.position;

    }
}
