/*
 * xUnit tests drive each game script through the stub's SendMessage and check positions, speed,
 * score, scene and console output. Step sets held_keys for one call, sending Update to a
 * SceneTeleporter and FixedUpdate to any other script. Hit builds a collision with the given tag.
 * The last test runs the example's entry point on scripted input and matches its whole output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, as the tests share the engine's state.
public class GameTests
{
    static Collision Hit(string tag) => new Collision { collider = new Collider { tag = tag } };

    static void Step(MonoBehaviour script, params string[] keys)
    {
        Input.held_keys = new(keys);
        script.SendMessage(script is SceneTeleporter ? "Update" : "FixedUpdate");
    }

    [Fact]
    public void KeysMovePlayer()
    {
        var player = new PlayerMovement();
        Step(player, "d");
        Step(player, "w");
        // The last argument compares to four decimal places, since float sums over steps are not
        // exact.
        Assert.Equal(0.2f, player.transform.position.x, 4);
        Step(player, "a");
        Assert.Equal(0f, player.transform.position.x, 4);
    }

    [Fact]
    public void CubeFallsFaster()
    {
        var cube = new CubeMovement();
        Step(cube);
        Assert.Equal((-0.02f, 1.0002f), (cube.transform.position.y, cube.falling_speed));
    }

    [Fact]
    public void CaughtCubeRespawnsNearItsXAndKeepsSpeed()
    {
        // Clamped, only x 1.6 is left.
        var cube = new CubeMovement { falling_speed = 3f, player_offset = 0.4f };
        cube.transform.position.x = 2f;
        // A Cube-tagged hit is expected to leave y at 0; only the Player hit moves the cube.
        cube.SendMessage("OnCollisionEnter", Hit("Cube"));
        Assert.Equal(0f, cube.transform.position.y);
        cube.SendMessage("OnCollisionEnter", Hit("Player"));
        var position = cube.transform.position;
        Assert.Equal((1.6f, 1.1f, 1.1f, 3f), (position.x, position.y, position.z, cube.falling_speed));
    }

    [Fact]
    public void ScoreCountsCubes()
    {
        var scoreboard = new Scoreboard { textfield = new Text { text = "0" } };
        scoreboard.SendMessage("OnCollisionEnter", Hit("Cube"));
        scoreboard.SendMessage("OnCollisionEnter", Hit("Player"));
        Assert.Equal("1", scoreboard.textfield.text);
    }

    [Fact]
    public void SceneKeysLoadNextScene()
    {
        SceneManager.loaded_scene = "main";
        Step(new SceneTeleporter { is_main = true }, "space");
        Step(new SceneTeleporter { is_end = true }, "escape");
        // Neither Space in main nor Escape on the end screen is expected to change the scene.
        Assert.Equal("main", SceneManager.loaded_scene);
        Step(new SceneTeleporter { is_main = true }, "escape");
        Assert.Equal("menu", SceneManager.loaded_scene);
    }

    [Fact]
    public void CatchIsLoggedOnlyWithPrintDebugLog()
    {
        var output = new StringWriter();
        // The stub's Debug.Log writes to Console, so redirecting Console.Out captures any log.
        Console.SetOut(output);
        new CubeMovement().SendMessage("OnCollisionEnter", Hit("Player"));
        new PlayerMovement().SendMessage("OnCollisionEnter", Hit("Cube"));
        new PlayerMovement { print_debug_log = true }.SendMessage("OnCollisionEnter", Hit("Player"));
        Assert.Equal("", output.ToString());
    }

    // Space to main, a logged catch, a miss with the player at its bound, Space to menu.
    [Fact]
    public void ExamplePlaysRound()
    {
        SceneManager.loaded_scene = "menu";
        // Lines: "space", 90 empty lines with no key, 120 lines holding "d", and a last "space"
        // that ReadLine returns without a newline.
        Console.SetIn(new StringReader("space" + new string('\n', 91) + string.Concat(Enumerable.Repeat("d\n", 120)) + "space"));
        var output = new StringWriter();
        Console.SetOut(output);
        // The string[] is wrapped in an object[] so Invoke passes it as the one args parameter.
        typeof(SceneTeleporter).Assembly.EntryPoint.Invoke(null, new[] { new[] { "print_debug_log" } });
        // The pattern has no start anchor, so earlier lines are skipped; \S+ takes any cube x.
        var played = "Cube hit player!\nPlayer hit cube!\nmain player x=0.00 cube x=\\S+ y=1.10 score=1\n(.+\n)+end_screen player x=1.80 cube x=\\S+ y=-1.1\\d score=1\n(end_screen\n)+menu\n$";
        Assert.Matches(played, output.ToString());
    }
}
