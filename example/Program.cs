// Plays the Unity host's part on the stand-in in stubs/: makes the game's five scenes in code, runs
// frames, takes typed taps and typing from standard input, and prints the screen.
using System;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Boot();
        Console.Write(Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', 3);
            string why = "Say: tap NAME, or type NAME TEXT";
            if (words[0] == "tap" && words.Length == 2)
            {
                why = EventSystem.Tap(words[1]);
            }
            else if (words[0] == "type" && words.Length > 1)
            {
                why = EventSystem.Type(words[1], words.Length == 3 ? words[2] : string.Empty);
            }
            if (why != null)
            {
                Console.WriteLine(why);
            }
            Step();
            Console.Write(Screen());
        }
    }

    /// <summary>
    /// Starts a new game: the scenes in build order, with scene 0 loaded by the first step.
    /// </summary>
    public static void Boot()
    {
        // Made outside any scene, so the player prefab is never live itself.
        GameObject player = new GameObject("Player");
        player.AddComponent<Players>();
        Engine.Boot(("Start", () => StartScreen(player)), ("Setup", Setup), ("GameSceen", Reveal), ("FullGame", Board), ("Winner", Winner));
        Step();
    }

    /// <summary>
    /// Runs a frame, and one more after each frame that ended with a scene load, so that the new
    /// scene has started and updated before the screen is read.
    /// </summary>
    public static void Step()
    {
        while (Engine.Frame())
        {
        }
    }

    /// <summary>
    /// Each active Text, then each active button with its label and whether it can be pressed.
    /// </summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder("----\n");
        foreach (GameObject obj in GameObject.live)
        {
            if (obj.activeInHierarchy && !obj.parent && obj.GetComponent<Button>() == null && obj.GetComponent<Text>() != null)
            {
                screen.Append(obj.name + ": " + obj.GetComponent<Text>().text + "\n");
            }
        }
        foreach (GameObject obj in GameObject.live)
        {
            if (obj.activeInHierarchy && obj.GetComponent<Button>() != null)
            {
                screen.Append("[" + obj.name + "] " + obj.GetComponentInChildren<Text>().text + (obj.GetComponent<Button>().interactable ? "\n" : " (greyed out)\n"));
            }
        }
        return screen.ToString();
    }

    static GameObject Button(string name, string label, Action onClick)
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Button>().onClick.AddListener(onClick);
        new GameObject(name + "Label", button).AddComponent<Text>().text = label;
        return button;
    }

    static void StartScreen(GameObject player)
    {
        new GameObject("GameManager").AddComponent<GameController>().playerInst = player;
        // Looked up on each tap: after a game, the GameManager kept from it is the one found.
        Button("NewGame", "New game for four", () => GameObject.Find("GameManager").GetComponent<GameController>().SetNumberPlayers(4));
    }

    static void Setup()
    {
        for (int i = 1; i <= 4; i++)
        {
            new GameObject("Player" + i + "Name").AddComponent<Text>();
        }
        Button("Start", "Start", new GameObject("NameScreen").AddComponent<CheckStart>().SGame);
    }

    static void Reveal()
    {
        GameObject reveal = new GameObject("Reveal");
        reveal.tag = "RoleReveal";
        reveal.AddComponent<Text>();
        new GameObject("Story").AddComponent<TextScript>().yourButton = Button("Next", "Tap", () => { }).GetComponent<Button>();
    }

    static void Board()
    {
        // The trackers on the labels only show their species' population. The one on the banner
        // takes the buttons and writes the banner and the target buttons.
        for (int i = 0; i < 4; i++)
        {
            GameObject label = new GameObject("Population" + (i + 1));
            label.tag = "Player" + (i + 1) + "T";
            label.AddComponent<Text>();
            label.AddComponent<PlayerProgressTracker>();
        }
        GameObject banner = new GameObject("Turn");
        banner.AddComponent<Text>();
        PlayerProgressTracker game = banner.AddComponent<PlayerProgressTracker>();
        GameObject traits = new GameObject("Traits");
        traits.AddComponent<Text>();
        traits.SetActive(false);
        string[] main = { "Grow", "Hunter", "Horned", "Herbivore", "Camouflage", "Adaptive", "ViewTraits" };
        GameObject[] buttons = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            int index = i;
            buttons[i] = Button(main[i], i == 0 || i == 6 ? main[i] : "Claim " + main[i], () => game.ButtonPressed(index));
        }
        GameObject[] buttons2 = { Button("Challenge", "Challenge", game.challenge), Button("Allow", "Allow", game.effects) };
        GameObject[] buttons3 = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            int index = i + 7;
            buttons3[i] = Button("Target" + (i + 1), "Target", () => game.ButtonPressed(index));
            buttons3[i].SetActive(false);
        }
        buttons2[0].SetActive(false);
        buttons2[1].SetActive(false);
        game.txt = traits;
        game.txtTurn = banner;
        game.buttons = buttons;
        game.buttons2 = buttons2;
        game.buttons3 = buttons3;
    }

    static void Winner()
    {
        GameObject winner = new GameObject("Winner");
        winner.AddComponent<Text>();
        winner.AddComponent<WinnerScript>().yourButton = Button("Again", "Back to the start", () => { }).GetComponent<Button>();
    }
}
