/*
 * Counts caught cubes: each collision with an object tagged Cube adds one to the number shown in
 * textfield.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scoreboard : MonoBehaviour
{
    public Collision2D collision;
    public Text textfield;

    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == ("Cube"))
        {
            // The field must already hold an integer, since int.Parse throws otherwise.
            int score = int.Parse(textfield.text);
            score++;
            textfield.text = score.ToString();
        }
    }
}
