using UnityEngine;

public class GroundCheckScript : MonoBehaviour
{
    public PlayerControllerScript playerControllerScript;

    private void Start()
    {
        // Looked up in the parent because this trigger sits on a child object of the player.
        playerControllerScript = GetComponentInParent<PlayerControllerScript>();  //The Jump component is not in the child, only in the parent.
       
    }

    private void OnTriggerEnter2D(Collider2D col)        //trigger
    {
        if (col.tag == "Ground")          //if you hit the ground or platform, tag them as ground in the inspector, the jump is enabled and can jump again.
        {
            playerControllerScript.ground = true;

        }

        if (col.tag == "Enemy")
        {
            // Landing on an enemy destroys it because this is the feet trigger, not the body.
            Destroy(col.gameObject);
        }
    }

    private void OnTriggerStay2D(Collider2D col)        //collision being acted upon
    {
        if (col.tag == "Ground")
        {
            // Stay keeps ground true each step, so leaving one ground collider while still on
            // another recovers it.
            playerControllerScript.ground = true;          //if you stay on the ground tag you are still on the ground. the jump is enabled

        }

    }

    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.tag == "Ground")
        {
            // Exiting any ground collider clears it, even if another is still touched until the
            // next stay event.
            playerControllerScript.ground = false;          //if you leave the ground, the jump is not enabled unless you touch it again or the other collider

        }

    }
}
