/*
 * Builds a scene of three coloured box templates, a Creator and a GameOverEvent sharing one score
 * Text, then replays command strings as frames. Main must set SceneManager.builder before
 * LoadScene, which clears Object.made and then calls Load. Each Frame turns one input into mouse
 * state or a direct trigger message, sends Update to the Creator, and then clears the button flag
 * so that a click lasts one frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// Plays the engine's part: builds the scene "Main" and runs frames.
public static class Game
{
    public static Creator creator;

    /// <summary>
    /// Objects built with new in Load never enter made, so this finds only instantiated objects, or
    /// null before the first one.
    /// </summary>
    static GameObject Newest() => Object.made.LastOrDefault();

    public static void Load(string sceneName)
    {
        Text scoreText = new Text { text = "0" };
        GameOverEvent gameOver = new GameOverEvent { ScoreText = scoreText, GameOverText = new Text(), RestartButton = new Button() };
        creator = new Creator { mask = new LayerMask(1), panel = new Image(), scoreText = scoreText, gameOver = gameOver };
        // Three templates (red, green, blue), each tagged "Box" with its own Collider and a
        // Renderer holding its own Material.
        creator.boxs = new[] { new Color(1, 0, 0, 1), new Color(0, 1, 0, 1), new Color(0, 0, 1, 1) }
            .Select(color => new GameObject(new Collider(), new Renderer { sharedMaterial = new Material { color = color } }) { tag = "Box" })
            .ToArray();
        new GameObject(scoreText);
        new GameObject(gameOver.GameOverText).SetActive(false);
        new GameObject(gameOver.RestartButton).SetActive(false);
        // Start is sent last, after every field the Creator holds has been assigned.
        creator.SendMessage("Start");
    }

    public static void Frame(string input)
    {
        string[] point = input.Split(',');
        // "10,5" sets the mouse to (10, 5, 0), which the camera maps to ground point (10, 0, 5);
        // an input with three parts matches no branch, so only Update runs.
        if (point.Length == 2)
        {
            Input.mousePosition = new Vector3(float.Parse(point[0]), float.Parse(point[1]), 0);
            Input.leftButtonUp = true;
        }
        else if (input == "fall" && Newest() != null)
        {
            creator.gameOver.SendMessage("OnTriggerEnter", Newest().GetComponent<Collider>());
        }
        else if (input == "new")
        {
            creator.NewGame();
        }
        creator.SendMessage("Update");
        Input.leftButtonUp = false;
    }

    public static void Main(string[] args)
    {
        SceneManager.builder = Load;
        SceneManager.LoadScene("Main");
        foreach (string input in args)
        {
            Frame(input);
            // GameOverText.text stays null until the game ends, so the score text is printed until
            // then; newlines become spaces so each input prints on one line.
            System.Console.WriteLine($"{input}: block {Newest()?.transform.position}, preview {creator.panel.rectTransform.sizeDelta.x}, {(creator.gameOver.GameOverText.text ?? creator.scoreText.text).Replace('\n', ' ')}");
        }
    }
}
