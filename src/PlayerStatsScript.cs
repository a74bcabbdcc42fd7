using UnityEngine;
using UnityEngine.UI;   //allows you to get a component from the text

public class PlayerStatsScript : MonoBehaviour
{
    public int playerLives = 3;                   //set to 3 but can change in game
    public Vector2 playerStartPosition;
    private Text lifeText;

    private void Start()
    {
        // Records where the player spawned, the point every lost life returns to.
        playerStartPosition = transform.position;
        lifeText = GameObject.Find("LifeText").GetComponent<Text>();        //hook text (display) to Life script below. get component so you can access text
    }

    public void Lives(int life)
    {
        if (life == -1)
        {
            // Only an exact -1 resets position; other negative amounts just subtract.
            transform.position = playerStartPosition;
        }
        playerLives += life;
        // The display is refreshed on every change so it always matches playerLives.
        lifeText.text = "Lives: " + playerLives;           //text is represented by a string. need to mark it in the text component
    }
}
