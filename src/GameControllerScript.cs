/*
 * Victory only writes a win message to the Unity console.
 */
using UnityEngine;

public class GameControllerScript : MonoBehaviour
{
    public void Victory()
    {
        Debug.Log("You Won!");
    }

}
