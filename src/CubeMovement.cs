/*
 * Drives a falling cube. Each physics step moves it down at a speed that keeps growing, and the
 * end_screen scene loads once it drops below bottom_y. When it touches an object tagged Player, it
 * jumps back to spawn height at a random x near where it was caught.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CubeMovement : MonoBehaviour
{
    public float falling_speed = 1f;
    public float falling_speed_increase = 0.01f;
    public float player_offset = 0.725f;

    public float spawn_y = 1.1f;
    public float spawn_x_left = -1.6f;
    public float spawn_x_right = 1.6f;
    public float spawn_z = 1.1f;
    public float bottom_y = -1.1f;

    public Collision2D collision;
    public bool print_debug_log;

    private void FixedUpdate()
    {
        transform.Translate(Vector3.down * Time.deltaTime * falling_speed);
        if (transform.position.y < bottom_y)
        {
            SceneManager.LoadScene("end_screen");
        }
        // Speed grows with elapsed physics time, so the cube falls faster the longer the scene
        // runs.
        falling_speed += falling_speed_increase * Time.deltaTime;
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == ("Player"))
        {
            if (print_debug_log)
                Debug.Log("Cube hit player!");
            
            var cube_pos_left = transform.position.x - player_offset;
            var cube_pos_right = transform.position.x + player_offset;
            var spawn_pos_left = 0f;
            var spawn_pos_right = 0f;

            // The respawn range is the current x plus or minus player_offset, clipped to the spawn
            // limits; for x = 1.2 and offset 0.725 that gives 0.475 to 1.925, clipped to 0.475 to
            // 1.6.
            if (cube_pos_left < spawn_x_left)
            {
                spawn_pos_left = spawn_x_left;
            }
            else
            {
                spawn_pos_left = cube_pos_left;
            }

            if (cube_pos_right > spawn_x_right)
            {
                spawn_pos_right = spawn_x_right;
            }
            else
            {
                spawn_pos_right = cube_pos_right;
            }

            transform.position = new Vector3(UnityEngine.Random.Range(spawn_pos_left, spawn_pos_right), spawn_y, spawn_z);
            

        }
    }

}
