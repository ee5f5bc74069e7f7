/*
 * Switches scenes on key presses; the is_menu, is_main and is_end flags pick which of the three
 * key-to-scene rules apply on the object this sits on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneTeleporter : MonoBehaviour
{
    public bool is_menu;
    public bool is_main;
    public bool is_end;

    private void Update()
    {
        if (is_menu && Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("main");
        }
        if (is_main && Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("menu");

        }
        if (is_end && Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("menu");
        }
    }
}
