// The start: does the engine's part, one line of standard input a fixed step.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs the game headless: each line of standard input is one fixed step, and its space-separated
// words are the held keys. The teleporter's Update runs on every step. Only in the main scene do
// the player and cube get FixedUpdate, an overlap check send collisions, and a status line print.
bool print_debug_log = args.Length > 0 && args[0] == "print_debug_log";
string scene = null;
SceneTeleporter teleporter = null;
PlayerMovement player = null;
Scoreboard scoreboard = null;
CubeMovement cube = null;
string line;
while ((line = Console.ReadLine()) != null)
{
    // scene starts null, so the first line builds the scripts; any scene change rebuilds them,
    // which resets the score to "0".
    if (scene != SceneManager.loaded_scene)
    {
        scene = SceneManager.loaded_scene;
        teleporter = new SceneTeleporter { is_menu = scene == "menu", is_main = scene == "main", is_end = scene == "end_screen" };
        player = new PlayerMovement { print_debug_log = print_debug_log };
        player.transform.position.y = -0.8f;
        scoreboard = new Scoreboard { textfield = new Text { text = "0" } };
        cube = new CubeMovement { print_debug_log = print_debug_log };
        cube.transform.position = new Vector3(0, cube.spawn_y, cube.spawn_z);
    }
    Input.held_keys = new(line.Split(' '));
    teleporter.SendMessage("Update");
    // scene still holds its value from before Update, so the step that leaves main still moves and
    // prints, labelled with the new scene.
    if (scene != "main")
    {
        Console.WriteLine(SceneManager.loaded_scene);
        continue;
    }
    player.SendMessage("FixedUpdate");
    cube.SendMessage("FixedUpdate");
    var p = player.transform.position;
    var c = cube.transform.position;
    // Overlap box of 0.45 in x and 0.25 in y: with the player at y -0.8, a cube between -1.05 and
    // -0.55 can be caught.
    if (Math.Abs(p.x - c.x) < 0.45f && Math.Abs(p.y - c.y) < 0.25f)
    {
        cube.SendMessage("OnCollisionEnter", new Collision { collider = new Collider { tag = "Player" } });
        var hit = new Collision { collider = new Collider { tag = "Cube" } };
        player.SendMessage("OnCollisionEnter", hit);
        scoreboard.SendMessage("OnCollisionEnter", hit);
    }
    // Re-read because the cube's handler may move it; p keeps the player's position from before
    // the collisions.
    c = cube.transform.position;
    Console.WriteLine($"{SceneManager.loaded_scene} player x={p.x:F2} cube x={c.x:F2} y={c.y:F2} score={scoreboard.textfield.text}");
}
