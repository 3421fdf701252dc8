/*
 * Shows the GameController's winner with the name and population of four players found by tag,
 * rewriting the text each frame, and reloads the scene at build index 0 on a button click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WinnerScript : MonoBehaviour
{
    private GameController gameController;
    private Players one, two, three, four;
    public Button yourButton;

    // Start is called before the first frame update
    void Start()
    {
        gameController = GameObject.Find("GameManager").GetComponent<GameController>();

        // FindGameObjectWithTag returns null when no active object has the tag, so all four tags
        // must be present or Start throws.
        one = GameObject.FindGameObjectWithTag("Player1").GetComponent<Players>();
        two = GameObject.FindGameObjectWithTag("Player2").GetComponent<Players>();
        three = GameObject.FindGameObjectWithTag("Player3").GetComponent<Players>();
        four = GameObject.FindGameObjectWithTag("Player4").GetComponent<Players>();

        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame, so changes to the winner or to populations show at once; a null
        // player name adds nothing to the string.
        gameObject.GetComponent<Text>().text = "Winner is " + gameController.winner + "! " + one.name + " " + one.population + " " + two.name + " " + two.population + " " + three.name + " " + three.population + " " + four.name + " " + four.population;
    }

    void TaskOnClick()
    {
        SceneManager.LoadScene(0);
    }
}
