/*
 * Reacts to pickup triggers by tag: Finish reports a win to the GameController, and Life adds one
 * life and destroys the item.
 */
using UnityEngine;

public class PlayerPickupScript : MonoBehaviour
{
    public GameControllerScript gameControllerScript;
    public PlayerStatsScript playerStatsScript;

    // Start is called before the first frame update
    private void Start()
    {
        // The scene needs an object named GameController that carries this script.
        gameControllerScript = GameObject.Find("GameController").GetComponent<GameControllerScript>();
        playerStatsScript = GetComponentInParent<PlayerStatsScript>();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Finish")
        {
            gameControllerScript.Victory();
        }

        else if (col.tag == "ScoreItem")
        {
            return;
        }

        else if (col.tag == "Life")
        {
            // Passing 1 skips the return to the start position, which only -1 causes.
            playerStatsScript.Lives(1);
            Destroy(col.gameObject);
        }
    }
}
