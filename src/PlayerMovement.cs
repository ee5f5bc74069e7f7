/*
 * Moves the player sideways with the A and D keys at movement_speed, and logs hits from objects
 * tagged Cube when print_debug_log is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    public float movement_speed = 10f;

    public float spawn_x_left = -1.6f;
    public float spawn_x_right = 1.6f;

    public bool print_debug_log;
    public Collision2D collision;
    
    private void FixedUpdate()
    {
        // Bounds are checked before the move, so the player can pass a limit by up to one step
        // before stopping.
        if (Input.GetKey("a") && transform.position.x > spawn_x_left)
        {
            transform.Translate(Vector3.left * Time.deltaTime * movement_speed);
        }
        if (Input.GetKey("d") && transform.position.x < spawn_x_right)
        {
            transform.Translate(Vector3.right * Time.deltaTime * movement_speed);
        }
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == ("Cube") && print_debug_log)
        {
            Debug.Log("Player hit cube!");
        }
    }

}
