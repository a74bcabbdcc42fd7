using UnityEngine;

public class PlayerControllerScript : MonoBehaviour
{
    [SerializeField]
    private float playerSpeed;
    [SerializeField]
    private float playerJumpStrength;

    public bool ground;

    private Rigidbody2D playerRB2D;

    // Start is called before the first frame update
    private void Start()
    {
        playerRB2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    private void Update()
    {
        // Sets x from input each frame and keeps y so jumping and falling are not overwritten.
        playerRB2D.velocity = new Vector2(Input.GetAxis("Horizontal") * playerSpeed, playerRB2D.velocity.y);  //vector 2 due to using only 2 axis, making a new velocity vector from the Input component and can use * for speed. Use a capital letter for Input and active axis.

        //JUMP-jump component allows you to jump when you touch the ground using ground check.
        if (Input.GetAxis("Jump") > 0 && ground == true)
        {
            // Force is added every frame the jump axis is held while grounded, so the jump can
            // build over several frames before the feet leave the ground; scaled by the frame's
            // share of a physics step, so it builds the same at any frame rate.
            playerRB2D.AddForce(transform.up * (playerJumpStrength * Time.deltaTime / Time.fixedDeltaTime));
        }

        // A zero input leaves the facing unchanged, so the sprite keeps its last direction.
        if (Input.GetAxis("Horizontal") > 0)
        {
            GetComponentInChildren<SpriteRenderer>().flipX = false;
        }

        else if (Input.GetAxis("Horizontal") < 0)
        {
            GetComponentInChildren<SpriteRenderer>().flipX = true;
        }
    }
}
