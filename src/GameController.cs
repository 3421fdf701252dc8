/*
 * Keeps one persistent controller that walks the players through setup across scenes.
 * SetNumberPlayers stores the count, creates that many player objects and loads Setup. SetNames
 * then copies the four typed names onto those objects, resets TextNumber and loads GameSceen. Once
 * StartGame finds the RoleReveal text, Update rewrites it every frame from TextNumber, alternating
 * pass prompts and trait reveals for each player, then naming who starts, then loading FullGame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Starting player index from 0 to 3, because the int overload of Random.Range excludes its
    /// upper bound of 4.
    /// </summary>
    public int randTurn;

    private static GameController _instance;
    /// <summary>
    /// Fixed at four slots, and SetNames and Update index all four.
    /// </summary>
    GameObject[] players = new GameObject[4];
    private int NumOfPlayers;
    public int TextNumber;
    public string winner;
    public GameObject playerInst;
    public GameObject name1;
    public GameObject name2;
    public GameObject name3;
    public GameObject name4;
    public GameObject Txt;

    /// <summary>
    /// The first instance is kept in the static field and any later copy destroys its own object,
    /// so one controller drives setup across scene loads.
    /// </summary>
    private void Awake()
    {
        if (!_instance)
        {
            _instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        randTurn = UnityEngine.Random.Range(0, 4);
        Screen.SetResolution(360,640, false);
      
    }
    void Update()
    {
        // Txt stays null until StartGame runs, so no prompt is written before then.
        if (Txt != null)
        {

            // Even values 0 to 6 ask to pass to player n/2, and odd values 1 to 7 show that
            // player's traits; for example, 5 shows the traits of players[2]. A value of 8 names
            // the randTurn player, and 9 or any other value loads FullGame.
            switch (TextNumber)
            {
                case (0):
                    Txt.GetComponent<Text>().text = ("Pass to " + players[0].GetComponent<Players>().name + " tap to reveal traits");
                    break;
                case (1):
                    Txt.GetComponent<Text>().text = (players[0].GetComponent<Players>().name + ", Your traits are " + players[0].GetComponent<Players>().trait1 + ", " + players[0].GetComponent<Players>().trait2 + ", " + players[0].GetComponent<Players>().trait3 + ". When you are done press to continue");
                    break;
                case (2):
                    Txt.GetComponent<Text>().text = ("Pass to " + players[1].GetComponent<Players>().name + " tap to reveal traits");
                    break;
                case (3):                                                                 
                    Txt.GetComponent<Text>().text = (players[1].GetComponent<Players>().name + ", Your traits are " + players[1].GetComponent<Players>().trait1 + ", " + players[1].GetComponent<Players>().trait2 + ", " + players[1].GetComponent<Players>().trait3 + ". When you are done press to continue");
                    break;
                case (4):
                    Txt.GetComponent<Text>().text = ("Pass to " + players[2].GetComponent<Players>().name + " tap to reveal traits");
                    break;
                case (5):
                    Txt.GetComponent<Text>().text = (players[2].GetComponent<Players>().name + ", Your traits are " + players[2].GetComponent<Players>().trait1 + ", " + players[2].GetComponent<Players>().trait2 + ", " + players[2].GetComponent<Players>().trait3 + ". When you are done press to continue");
                    break;
                case (6):
                    Txt.GetComponent<Text>().text = ("Pass to " + players[3].GetComponent<Players>().name + " tap to reveal traits");
                    break;
                case (7):
                    Txt.GetComponent<Text>().text = (players[3].GetComponent<Players>().name + ", Your traits are " + players[3].GetComponent<Players>().trait1 + ", " + players[3].GetComponent<Players>().trait2 + ", " + players[3].GetComponent<Players>().trait3 + ". When you are done press to continue");
                    break;
                case (8):
                    Txt.GetComponent<Text>().text = ("Pass to " + players[randTurn].GetComponent<Players>().name + " and tap to start game");
                    break;
                    
                case (9):
                    FinishSetUp();


                    break;
                default:
                        FinishSetUp();
                    break;

            }





        }

    }
public void FinishSetUp()
    {
        SceneManager.LoadScene("FullGame");
    }

    public void SetNumberPlayers(int Players)
    {
        NumOfPlayers = Players;
        AddPlayers();
        SceneManager.LoadScene("Setup");

    }

    public void AddPlayers()
    {
        // Slots past NumOfPlayers stay null, and a count above four would run past the array.
        for (int i = 0; i < NumOfPlayers; i++)
        {
            players[i] = Instantiate(playerInst);

        }
    }

    public void SetNames()
    {
        name1 = GameObject.Find("Player1Name");
        name2 = GameObject.Find("Player2Name");
        name3 = GameObject.Find("Player3Name");
        name4 = GameObject.Find("Player4Name");

        // All four slots are read here, so SetNumberPlayers must already have added four players.
        players[0].tag = "Player1";
        players[1].tag = "Player2";
        players[2].tag = "Player3";
        players[3].tag = "Player4";

        players[0].GetComponent<Players>().name = name1.GetComponent<Text>().text;
        players[1].GetComponent<Players>().name = name2.GetComponent<Text>().text;
        players[2].GetComponent<Players>().name = name3.GetComponent<Text>().text;
        players[3].GetComponent<Players>().name = name4.GetComponent<Text>().text;
        // Starting at zero makes Update open with the pass prompt for the first player.
        TextNumber = 0;


        SceneManager.LoadScene("GameSceen");
    }

    public void StartGame()
    {
        // Finds the prompt text by its tag in the loaded scene, and Update starts writing to it
        // once this is set.
        Txt = GameObject.FindGameObjectWithTag("RoleReveal");
    }
}
