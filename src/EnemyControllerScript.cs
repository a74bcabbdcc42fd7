using UnityEngine;

public class EnemyControllerScript : MonoBehaviour
{
    public float enemySpeed;
    private Vector2 enemyScale;                       //make the enemy move direction = the object's scale
    private Rigidbody2D enemyRB2D;
    /// <summary>
    /// Starts at 1 (moving right); only ever 1 or -1 since it is only negated.
    /// </summary>
    private int enemyDirection = 1;

    //do Start to seek a component and set up for the turning
    private void Start()
    {
        enemyScale = transform.localScale;            //get the object scale
        enemyRB2D = GetComponent<Rigidbody2D>();      
    }
    
    //do Update to move the enemy
    private void Update()
    {
        Move();
    }

    //create a Move function to apply rigidbody movement on x and keep the y the same
    private void Move()
    {
        // Only x is driven, keeping y so gravity and falls still act on the enemy.
        enemyRB2D.velocity = new Vector2(enemySpeed * enemyDirection, enemyRB2D.velocity.y);
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "EnemyBlock")                              //if the enemy hits something with the enemyblock tag,
        {
            enemyDirection *= -1;                                 //then switch positive to negative or reverse
            // Uses the scale stored at start times the direction, so flipping stays correct; a
            // negative direction mirrors the sprite.
            transform.localScale = new Vector2(enemyScale.x * enemyDirection , enemyScale.y);   //enemy scale x will switch based on enemy direction which is set by the OnTrigger
        }

        else if (col.tag == "Player")
        {
            // Same life loss as a death zone, including the reset to start.
            col.gameObject.GetComponent<PlayerStatsScript>().Lives(-1);
        }
    }
}
