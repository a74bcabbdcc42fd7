/*
 * Costs the player one life whenever a trigger tagged Player enters this box.
 */
using UnityEngine;

public class DeathBoxScript : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player") 
        {
            col.gameObject.GetComponent<PlayerStatsScript>().Lives(-1);
        }
    }
}
