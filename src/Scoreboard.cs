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
            // The text must always hold an integer, or int.Parse throws.
            int i = int.Parse(textfield.text);
            i++;
            string j = i.ToString();
            textfield.text = j;
        }
    }
}
