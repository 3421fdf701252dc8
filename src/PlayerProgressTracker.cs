/*
 * Runs a four-player, turn-based species game on a Unity UI. It tracks whose turn it is, turns
 * button clicks into population changes and trait rerolls, and loads another scene once one
 * species clearly leads. Button callbacks enter through ButtonPressed, which stores the chosen
 * action in ButtonP and swaps which button group is visible. challenge() and effects() then
 * resolve that action against the players' traits, and both finish by restoring the main buttons
 * and calling nextTurn, which clears a pass flag, runs checkWin and advances curTurn. Update
 * redraws the labels and target buttons every frame from these same fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity creates one instance of this script for each GameObject it is attached to, so curTurn,
/// ButtonP, targetPlayer and the pass flags belong to each instance alone. The Players components
/// and the GameController are shared, because every instance looks up the same tagged objects in
/// Start. That is how the population labels stay in step with the instance whose buttons change the
/// numbers.
/// </summary>
public class PlayerProgressTracker : MonoBehaviour
{
    /// <summary>
    /// Holds the four Players components, filled once in Start from the Player1 to Player4 tags.
    /// Every rule reads and writes population and trait1 to trait3 through these. The seat order
    /// one, two, three, four matches curTurn 1 to 4 and targetPlayer 0 to 3.
    /// </summary>
    private Players one;
    private Players two;
    private Players three;
    private Players four;

    /// <summary>
    /// The main action row. The loops in ButtonPressed, challenge and effects walk indices 0 to 6
    /// directly, so the array set in the Inspector needs at least seven assigned entries. A
    /// serialized array's size replaces the seven given here, and a shorter array throws
    /// IndexOutOfRangeException on the first hide or show.
    /// </summary>
    public GameObject[] buttons = new GameObject[7];
    /// <summary>
    /// The two buttons shown while an action waits to be resolved. ButtonPressed shows them for
    /// actions 3 to 5 and after a target is picked, and challenge and effects hide them again.
    /// Indices 0 and 1 are used directly, so both entries must be assigned.
    /// </summary>
    public GameObject[] buttons2 = new GameObject[2];
    /// <summary>
    /// Three target buttons, one per opponent. ButtonPressed labels them with the other three names
    /// in seat order, skipping the active player. Update enables or disables each one from the
    /// matching pass flag, and ButtonPressed codes 7 to 9 hide the row once a target is picked.
    /// </summary>
    public GameObject[] buttons3 = new GameObject[3];

    /// <summary>
    /// Text object that shows the active player's three traits. Action 6 toggles its visibility and
    /// rewrites its text.
    /// </summary>
    public GameObject txt;

    /// <summary>
    /// Banner whose Text component Update rewrites every frame with the active player's name; label
    /// instances never touch it.
    /// </summary>
    public GameObject txtTurn;

    /// <summary>
    /// The GameController on the object named GameManager. It supplies randTurn for the first turn
    /// and receives the winner's name in checkWin.
    /// </summary>
    private GameController gameController;

    /// <summary>
    /// The active seat, 1 to 4. Every branch tests it against these four values, and nextTurn wraps
    /// 4 back to 1. Any other value leaves all branches idle, and nextTurn cannot move it.
    /// </summary>
    private int curTurn;
    /// <summary>
    /// Code of the last action chosen in ButtonPressed, 1 to 6; challenge and effects switch on it.
    /// Nothing clears it when a turn ends, so a later challenge or effects call made without a new
    /// choice reuses the old code.
    /// </summary>
    private int ButtonP;
    /// <summary>
    /// Zero-based seat of the chosen opponent: 0 is one, 1 is two, 2 is three and 3 is four. Only
    /// ButtonPressed codes 7 to 9 write it, it keeps its value between turns, and effects cases 1
    /// and 2 read it.
    /// </summary>
    private int targetPlayer;

    /// <summary>
    /// Pass flags, one per seat. effects case 4 sets the active seat's flag, and Update disables
    /// that seat's target button while the flag is set. nextTurn clears a seat's flag just before
    /// that seat's own turn starts, so a pass shelters the species through the other three turns.
    /// </summary>
    private bool p1;
    private bool p2;
    private bool p3;
    private bool p4;

    /// <summary>
    /// Resolves every shared reference once. It also runs on label instances, so they too need an
    /// object named GameManager and all four tagged players. If a lookup finds no object, the
    /// chained GetComponent call throws a NullReferenceException and the fields after it stay
    /// unset.
    /// </summary>
    private void Start()
    {
        gameController = GameObject.Find("GameManager").GetComponent<GameController>();
        // randTurn is read as a zero-based seat: randTurn 0 gives curTurn 1 and randTurn 3 gives
        // curTurn 4. The value is copied once, so later changes to randTurn do not move the turn.
        curTurn = gameController.randTurn + 1;

        // The tag fixes the seat, not the hierarchy order, so the object tagged Player1 is always
        // one. Each tag must be defined in the project and placed on an object that carries a
        // Players component.
        one = GameObject.FindGameObjectWithTag("Player1").GetComponent<Players>();
        two = GameObject.FindGameObjectWithTag("Player2").GetComponent<Players>();
        three = GameObject.FindGameObjectWithTag("Player3").GetComponent<Players>();
        four = GameObject.FindGameObjectWithTag("Player4").GetComponent<Players>();
    }

    /// <summary>
    /// Runs every frame. A label instance refreshes its population label and stops there, as its
    /// curTurn never advances. The instance that takes the button callbacks sets the turn banner
    /// and the enabled state of the three target buttons for the active species.
    /// </summary>
    private void Update()
    {
        //update all player populations
        if (this.gameObject.tag == "Player1T")
        {
            // The concatenation yields text such as "Name's Population:7", with no space before
            // the number. The return keeps label instances away from txtTurn and buttons3, which
            // they do not need to have assigned.
            this.gameObject.GetComponent<Text>().text = one.name + "'s Population:" + one.population;
            return;
        }
        if (this.gameObject.tag == "Player2T")
        {
            this.gameObject.GetComponent<Text>().text = two.name + "'s Population:" + two.population;
            return;
        }
        if (this.gameObject.tag == "Player3T")
        {
            this.gameObject.GetComponent<Text>().text = three.name + "'s Population:" + three.population;
            return;
        }
        if (this.gameObject.tag == "Player4T")
        {
            this.gameObject.GetComponent<Text>().text = four.name + "'s Population:" + four.population;
            return;
        }


        // Only one of the four blocks runs per frame, since Update never changes curTurn. Each
        // block writes the banner and then maps the three opponents, in seat order, onto
        // buttons3[0], [1] and [2], matching the labels ButtonPressed writes.
        if (curTurn == 1) //player one is active
        {
            txtTurn.GetComponent<Text>().text = "Players Turn: " + one.name;
            // A set pass flag makes that opponent's button non-interactable, and a cleared flag
            // re-enables it. Because interactable is rewritten every frame, the buttons follow p1
            // to p4 without any other code touching them. With one active, buttons3[0] stands for
            // two.
            if (p2 == true)
            {
                buttons3[0].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[0].GetComponent<Button>().interactable = true;
            }

            if (p3 == true)
            {
                buttons3[1].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[1].GetComponent<Button>().interactable = true;
            }

            if (p4 == true)
            {
                buttons3[2].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[2].GetComponent<Button>().interactable = true;
            }

        }

        // With two active, buttons3[0] is one, [1] is three and [2] is four, so p2 is not
        // consulted.
        if (curTurn == 2) //player two is active
        {
            txtTurn.GetComponent<Text>().text = "Players Turn: " + two.name;
            if (p1 == true)
            {
                buttons3[0].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[0].GetComponent<Button>().interactable = true;
            }

            if (p3 == true)
            {
                buttons3[1].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[1].GetComponent<Button>().interactable = true;
            }

            if (p4 == true)
            {
                buttons3[2].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[2].GetComponent<Button>().interactable = true;
            }
        }

        // With three active, the slots are one, two and four, so p3 is not consulted.
        if (curTurn == 3) //player three is active
        {
            txtTurn.GetComponent<Text>().text = "Players Turn: " + three.name;
            if (p1 == true)
            {
                buttons3[0].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[0].GetComponent<Button>().interactable = true;
            }

            if (p2 == true)
            {
                buttons3[1].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[1].GetComponent<Button>().interactable = true;
            }

            if (p4 == true)
            {
                buttons3[2].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[2].GetComponent<Button>().interactable = true;
            }
        }

        // With four active, the slots are one, two and three, so p4 is not consulted.
        if (curTurn == 4) //player four is active
        {
            txtTurn.GetComponent<Text>().text = "Players Turn: " + four.name;
            if (p1 == true)
            {
                buttons3[0].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[0].GetComponent<Button>().interactable = true;
            }

            if (p2 == true)
            {
                buttons3[1].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[1].GetComponent<Button>().interactable = true;
            }

            if (p3 == true)
            {
                buttons3[2].GetComponent<Button>().interactable = false;
            }
            else
            {
                buttons3[2].GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Declares a winner only when a species has at least 10 and strictly more than each of the
    /// other three. For example, populations 12, 12, 3 and 5 give no winner, because neither leader
    /// beats the other, while 10, 9, 9 and 9 make one the winner. Strict comparisons let at most
    /// one seat pass, and the else-if chain stops at the first match.
    /// </summary>
    public void checkWin() //when a player hits 10 population win
    {
        // The three comparisons matter as much as the threshold. With one at 11 and four at 14,
        // one passes the threshold but fails against four, so the chain goes on and four wins.
        if (one.population >= 10 && one.population > two.population && one.population > three.population && one.population > four.population)
        {
            // The name is stored on gameController before LoadScene, so the value is already in
            // place when the next scene starts.
            gameController.winner = one.name;
            // Loads scene index 4 from Build Settings, not a scene name, so reordering the scenes
            // there changes which scene ends the game. LoadScene finishes on a later frame, so the
            // caller's remaining steps, such as advancing curTurn in nextTurn, still run.
            SceneManager.LoadScene(4);
        }
        else if (two.population >= 10 && two.population > one.population && two.population > three.population && two.population > four.population)
        {
            gameController.winner = two.name;
            SceneManager.LoadScene(4);
        }
        else if (three.population >= 10 && three.population > two.population && three.population > one.population && three.population > four.population)
        {
            gameController.winner = three.name;
            SceneManager.LoadScene(4);
        }
        else if (four.population >= 10 && four.population > two.population && four.population > three.population && four.population > one.population)
        {
            gameController.winner = four.name;
            SceneManager.LoadScene(4);
        }
    }

    /// <summary>
    /// Entry point for the UI buttons, each of which passes an integer code. Code 0 ends the turn
    /// at once, 1 and 2 open target selection, 3 to 5 go straight to resolution, 6 toggles the
    /// trait text, and 7 to 9 pick a target and then open resolution. Codes 1 to 6 store themselves
    /// in ButtonP. Codes 7 to 9 only set targetPlayer, so ButtonP still holds the 1 or 2 chosen
    /// before. Any other code does nothing.
    /// </summary>
    public void ButtonPressed(int Button) //displays buttons if one is pressed on another turn
    {
        
        switch (Button)
        {
            case 0: //first button is always live
                    //my turn activate effects
                if (curTurn == 1)
                {
                    // Adds one to the active species with no upper cap. Of the four sequential
                    // tests, only the one matching curTurn fires.
                    one.population += 1;
                }

                if (curTurn == 2)
                {
                    two.population += 1;
                }

                if (curTurn == 3)
                {
                    three.population += 1;
                }

                if (curTurn == 4)
                {
                    four.population += 1;
                }

                // This action needs no resolution step, so it ends the turn here and leaves
                // ButtonP and targetPlayer untouched.
                nextTurn();
                break;
            // Actions 1 and 2 need an opponent, so instead of resolving they swap the main row for
            // the three target buttons, and the choice arrives later as code 7, 8 or 9. ButtonP 1
            // leads to the Hunter check in challenge and to case 1 in effects.
            case 1://challenge a trait
                ButtonP = Button;
                if (curTurn == 1) //player 1 is up
                {
                    // The labels name the three opponents in seat order, skipping the active
                    // player. GetComponentInChildren reaches the Text on the button's child label
                    // object.
                    for (int i = 0; i < 3; i++)
                    {
                        buttons3[i].SetActive(true);
                        buttons3[0].GetComponentInChildren<Text>().text = "Target  " + two.name;
                        buttons3[1].GetComponentInChildren<Text>().text = "Target  " + three.name;
                        buttons3[2].GetComponentInChildren<Text>().text = "Target  " + four.name;
                    }
                    // Hiding all seven main buttons stops a second action from starting while a
                    // target is being chosen. They come back only at the end of challenge or
                    // effects.
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }
                }
                if (curTurn == 2) //player 2 is up
                {
                    for (int i = 0; i < 3; i++)
                    {
                        buttons3[i].SetActive(true);
                        buttons3[0].GetComponentInChildren<Text>().text = "Target  " + one.name;
                        buttons3[1].GetComponentInChildren<Text>().text = "Target  " + three.name;
                        buttons3[2].GetComponentInChildren<Text>().text = "Target  " + four.name;
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }
                }
                if (curTurn == 3) //player 3 is up
                {
                    for (int i = 0; i < 3; i++)
                    {
                        buttons3[i].SetActive(true);
                        buttons3[0].GetComponentInChildren<Text>().text = "Target  " + one.name;
                        buttons3[1].GetComponentInChildren<Text>().text = "Target  " + two.name;
                        buttons3[2].GetComponentInChildren<Text>().text = "Target  " + four.name;
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }
                }
                if (curTurn == 4) //player 4 is up
                {
                    for (int i = 0; i < 3; i++)
                    {
                        buttons3[i].SetActive(true);
                        buttons3[0].GetComponentInChildren<Text>().text = "Target  " + one.name;
                        buttons3[1].GetComponentInChildren<Text>().text = "Target  " + two.name;
                        buttons3[2].GetComponentInChildren<Text>().text = "Target  " + three.name;
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }
                }
                break;
            // The same target flow as action 1. Only the ButtonP value differs: it selects the
            // Horned check in challenge and case 2 in effects.
            case 2: //challenge a trait
                ButtonP = Button;
                if (curTurn == 1) //player 1 is up
                {
                    for (int i = 0; i < 3; i++)
                    {
                        buttons3[i].SetActive(true);
                        buttons3[0].GetComponentInChildren<Text>().text = "Target  " + two.name;
                        buttons3[1].GetComponentInChildren<Text>().text = "Target  " + three.name;
                        buttons3[2].GetComponentInChildren<Text>().text = "Target  " + four.name;
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }
                }
                if (curTurn == 2) //player 2 is up
                {
                    for (int i = 0; i < 3; i++)
                    {
                        buttons3[i].SetActive(true);
                        buttons3[0].GetComponentInChildren<Text>().text = "Target  " + one.name;
                        buttons3[1].GetComponentInChildren<Text>().text = "Target  " + three.name;
                        buttons3[2].GetComponentInChildren<Text>().text = "Target  " + four.name;
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }
                }
                if (curTurn == 3) //player 3 is up
                {
                    for (int i = 0; i < 3; i++)
                    {
                        buttons3[i].SetActive(true);
                        buttons3[0].GetComponentInChildren<Text>().text = "Target  " + one.name;
                        buttons3[1].GetComponentInChildren<Text>().text = "Target  " + two.name;
                        buttons3[2].GetComponentInChildren<Text>().text = "Target  " + four.name;
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }
                }
                if (curTurn == 4) //player 4 is up
                {
                    for (int i = 0; i < 3; i++)
                    {
                        buttons3[i].SetActive(true);
                        buttons3[0].GetComponentInChildren<Text>().text = "Target  " + one.name;
                        buttons3[1].GetComponentInChildren<Text>().text = "Target  " + two.name;
                        buttons3[2].GetComponentInChildren<Text>().text = "Target  " + three.name;
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }
                }
                break;
            // Actions 3, 4 and 5 need no opponent, so the main row is swapped straight for the two
            // resolution buttons. The four curTurn branches run the same code, so the result does
            // not depend on the active seat, but none runs if curTurn is outside 1 to 4. Action 3
            // leads to the Herbivore check in challenge and the growth in effects case 3.
            case 3://challenge a trait
                ButtonP = Button;
                if (curTurn == 1) //player 1 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                if (curTurn == 2) //player 2 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                if (curTurn == 3) //player 3 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                if (curTurn == 4) //player 4 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                break;
            // Action 4 leads to the Camouflage check in challenge and to the pass flag set in
            // effects case 4.
            case 4://challenge a trait
                ButtonP = Button;
                if (curTurn == 1) //player 1 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                if (curTurn == 2) //player 2 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }


                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                if (curTurn == 3) //player 3 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                if (curTurn == 4) //player 4 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                break;
            // Action 5 leads to the Adaptive check in challenge and to the trait reroll in effects
            // case 5.
            case 5: //challenge a trait
                ButtonP = Button;
                if (curTurn == 1) //player 1 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                if (curTurn == 2) //player 2 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                if (curTurn == 3) //player 3 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                if (curTurn == 4) //player 4 is up
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buttons[i].SetActive(false);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        buttons2[i].SetActive(true);
                    }
                }
                break;
            // Action 6 neither ends the turn nor changes the button rows; it only shows or hides
            // the active species' traits. It still overwrites ButtonP with 6, so a challenge or
            // effects call right after it falls to their default branches.
            case 6: //view traits
                ButtonP = Button;
                // Each press flips visibility, so a second press hides the text again.
                if (txt.activeSelf)
                {
                    txt.SetActive(false);
                }
                else
                {
                    txt.SetActive(true);
                }
                // The text is rewritten even when the press just hid it. If the text is left
                // visible when the turn passes, it keeps showing the previous player's traits
                // until the next press. The enum values print as their names, separated by commas.
                if (curTurn == 1)
                {
                    txt.GetComponent<Text>().text = one.trait1 + ", " + one.trait2 + ", " + one.trait3;
                }
                if (curTurn == 2)
                {
                    txt.GetComponent<Text>().text = two.trait1 + ", " + two.trait2 + ", " + two.trait3;
                }
                if (curTurn == 3)
                {
                    txt.GetComponent<Text>().text = three.trait1 + ", " + three.trait2 + ", " + three.trait3;
                }
                if (curTurn == 4)
                {
                    txt.GetComponent<Text>().text = four.trait1 + ", " + four.trait2 + ", " + four.trait3;
                }
                break;
            //player buttons
            case 7://player1
                // Codes 7, 8 and 9 stand for the first, second and third target slot. Each one
                // closes the target row, opens the two resolution buttons and converts the slot
                // into a zero-based seat in targetPlayer.
                for (int i = 0; i < 3; i++)
                {
                    buttons3[i].SetActive(false);
                }
                for (int i = 0; i < 2; i++)
                {
                    buttons2[i].SetActive(true);
                }
                // Slot one is the first opponent in seat order: with one active that is two (seat
                // 1), otherwise it is one (seat 0). This matches the label written to buttons3[0].
                if (curTurn == 1)
                {
                    targetPlayer = 1;
                }
                else
                {
                    targetPlayer = 0;
                }
                break;
            case 8://player2
                for (int i = 0; i < 3; i++)
                {
                    buttons3[i].SetActive(false);
                }
                for (int i = 0; i < 2; i++)
                {
                    buttons2[i].SetActive(true);
                }
                // Slot two is three (seat 2) when one or two is active, and two (seat 1) when
                // three or four is active, matching buttons3[1]. For example, curTurn 3 gives the
                // opponents one, two and four, so the middle one is two and targetPlayer becomes
                // 1.
                if (curTurn == 1 || curTurn == 2)
                {
                    targetPlayer = 2;
                }
                else
                {
                    targetPlayer = 1;
                }
                break;
            case 9://player3
                for (int i = 0; i < 3; i++)
                {
                    buttons3[i].SetActive(false);
                }
                for (int i = 0; i < 2; i++)
                {
                    buttons2[i].SetActive(true);
                }
                // Slot three is four (seat 3) unless four is active, in which case it is three
                // (seat 2), matching buttons3[2].
                if (curTurn == 4)
                {
                    targetPlayer = 2;
                }
                else
                {
                    targetPlayer = 3;
                }
                break;
            // Unknown codes change no state and do not advance the turn.
            default:
                break;
        }
    }
	//challenge
    public void challenge() //two options succeed or fail
    {
        // Resolves the pending action as a test of the active species. If it lacks the trait tied
        // to ButtonP, it loses one population and the turn ends. If it has the trait, effects()
        // applies the action's payoff instead. ButtonP 1 to 5 map to Hunter, Horned, Herbivore,
        // Camouflage and Adaptive. Only the active player's traits are checked here, never the
        // target's.
        switch (ButtonP)
        {
            case 1: //hunter
                if (curTurn == 1)
                {
                    // The trait can sit in any of the three slots, so all three are compared. A
                    // match in any one slot counts as having the trait.
                    if (one.trait1 != Players.Traits.Hunter && one.trait2 != Players.Traits.Hunter && one.trait3 != Players.Traits.Hunter)
                    {
                        // A failed claim costs one, but population is kept at 1 or more. For
                        // example, 3 becomes 2, while 1 becomes 0 and is raised back to 1.
                        one.population -= 1;
                        if (one.population < 1)
                        {
                            one.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 01;
                        // effects() runs its own UI reset and nextTurn, so this method ends
                        // here.
                        effects();
                        return;
                    }
                }
                // curTurn does not change inside the switch, so of these four sequential tests
                // only the one for the active seat runs.
                if (curTurn == 2)
                {
                    if (two.trait1 != Players.Traits.Hunter && two.trait2 != Players.Traits.Hunter && two.trait3 != Players.Traits.Hunter)
                    {
                        two.population -= 1;
                        if (two.population < 1)
                        {
                            two.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 01;
                        effects();
                        return;
                    }
                }
                if (curTurn == 3)
                {
                    if (three.trait1 != Players.Traits.Hunter && three.trait2 != Players.Traits.Hunter && three.trait3 != Players.Traits.Hunter)
                    {
                        three.population -= 1;
                        if (three.population < 1)
                        {
                            three.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 01;
                        effects();
                        return;
                    }
                }
                if (curTurn == 4)
                {
                    if (four.trait1 != Players.Traits.Hunter && four.trait2 != Players.Traits.Hunter && four.trait3 != Players.Traits.Hunter)
                    {
                        four.population -= 1;
                        if (four.population < 1)
                        {
                            four.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 01;
                        effects();
                        return;
                    }
                }

                break;
            // The same pattern with Horned; a species that holds it goes on to effects case 2 and
            // hits its chosen target.
            case 2://horns
                if (curTurn == 1)
                {
                    if (one.trait1 != Players.Traits.Horned && one.trait2 != Players.Traits.Horned && one.trait3 != Players.Traits.Horned)
                    {
                        one.population -= 1;
                        if (one.population < 1)
                        {
                            one.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 02;
                        effects();
                        return;
                    }
                }
                if (curTurn == 2)
                {
                    if (two.trait1 != Players.Traits.Horned && two.trait2 != Players.Traits.Horned && two.trait3 != Players.Traits.Horned)
                    {
                        two.population -= 1;
                        if (two.population < 1)
                        {
                            two.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 02;
                        effects();
                        return;
                    }
                }
                if (curTurn == 3)
                {
                    if (three.trait1 != Players.Traits.Horned && three.trait2 != Players.Traits.Horned && three.trait3 != Players.Traits.Horned)
                    {
                        three.population -= 1;
                        if (three.population < 1)
                        {
                            three.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 02;
                        effects();
                        return;
                    }
                }
                if (curTurn == 4)
                {
                    if (four.trait1 != Players.Traits.Horned && four.trait2 != Players.Traits.Horned && four.trait3 != Players.Traits.Horned)
                    {
                        four.population -= 1;
                        if (four.population < 1)
                        {
                            four.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 02;
                        effects();
                        return;
                    }
                }
                break;
            // The same pattern with Herbivore; a species that holds it goes on to effects case 3,
            // a gain for itself that uses no target.
            case 3://herb
                if (curTurn == 1)
                {
                    if (one.trait1 != Players.Traits.Herbivore && one.trait2 != Players.Traits.Herbivore && one.trait3 != Players.Traits.Herbivore)
                    {
                        one.population -= 1;
                        if (one.population < 1)
                        {
                            one.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 03;
                        effects();
                        return;
                    }
                }
                if (curTurn == 2)
                {
                    if (two.trait1 != Players.Traits.Herbivore && two.trait2 != Players.Traits.Herbivore && two.trait3 != Players.Traits.Herbivore)
                    {
                        two.population -= 1;
                        if (two.population < 1)
                        {
                            two.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 03;
                        effects();
                        return;
                    }
                }
                if (curTurn == 3)
                {
                    if (three.trait1 != Players.Traits.Herbivore && three.trait2 != Players.Traits.Herbivore && three.trait3 != Players.Traits.Herbivore)
                    {
                        three.population -= 1;
                        if (three.population < 1)
                        {
                            three.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 03;
                        effects();
                        return;
                    }
                }
                if (curTurn == 4)
                {
                    if (four.trait1 != Players.Traits.Herbivore && four.trait2 != Players.Traits.Herbivore && four.trait3 != Players.Traits.Herbivore)
                    {
                        four.population -= 1;
                        if (four.population < 1)
                        {
                            four.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 03;
                        effects();
                        return;
                    }
                }
                break;
            // The same pattern with Camouflage; a species that holds it goes on to effects case 4
            // and is marked as passed.
            case 4://cam
                if (curTurn == 1)
                {
                    if (one.trait1 != Players.Traits.Camouflage && one.trait2 != Players.Traits.Camouflage && one.trait3 != Players.Traits.Camouflage)
                    {
                        one.population -= 1;
                        if (one.population < 1)
                        {
                            one.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 04;
                        effects();
                        return;
                    }
                }
                if (curTurn == 2)
                {
                    if (two.trait1 != Players.Traits.Camouflage && two.trait2 != Players.Traits.Camouflage && two.trait3 != Players.Traits.Camouflage)
                    {
                        two.population -= 1;
                        if (two.population < 1)
                        {
                            two.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 04;
                        effects();
                        return;
                    }
                }
                if (curTurn == 3)
                {
                    if (three.trait1 != Players.Traits.Camouflage && three.trait2 != Players.Traits.Camouflage && three.trait3 != Players.Traits.Camouflage)
                    {
                        three.population -= 1;
                        if (three.population < 1)
                        {
                            three.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 04;
                        effects();
                        return;
                    }
                }
                if (curTurn == 4)
                {
                    if (four.trait1 != Players.Traits.Camouflage && four.trait2 != Players.Traits.Camouflage && four.trait3 != Players.Traits.Camouflage)
                    {
                        four.population -= 1;
                        if (four.population < 1)
                        {
                            four.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 04;
                        effects();
                        return;
                    }
                }
                break;
            // The same pattern with Adaptive; a species that holds it goes on to effects case 5
            // and has all three traits rerolled.
            case 5://adapt
                if (curTurn == 1)
                {
                    if (one.trait1 != Players.Traits.Adaptive && one.trait2 != Players.Traits.Adaptive && one.trait3 != Players.Traits.Adaptive)
                    {
                        one.population -= 1;
                        if (one.population < 1)
                        {
                            one.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 05;
                        effects();
                        return;
                    }
                }
                if (curTurn == 2)
                {
                    if (two.trait1 != Players.Traits.Adaptive && two.trait2 != Players.Traits.Adaptive && two.trait3 != Players.Traits.Adaptive)
                    {
                        two.population -= 1;
                        if (two.population < 1)
                        {
                            two.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 05;
                        effects();
                        return;
                    }
                }
                if (curTurn == 3)
                {
                    if (three.trait1 != Players.Traits.Adaptive && three.trait2 != Players.Traits.Adaptive && three.trait3 != Players.Traits.Adaptive)
                    {
                        three.population -= 1;
                        if (three.population < 1)
                        {
                            three.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 05;
                        effects();
                        return;
                    }
                }
                if (curTurn == 4)
                {
                    if (four.trait1 != Players.Traits.Adaptive && four.trait2 != Players.Traits.Adaptive && four.trait3 != Players.Traits.Adaptive)
                    {
                        four.population -= 1;
                        if (four.population < 1)
                        {
                            four.population = 1;
                        }
                    }
                    else
                    {
                        ButtonP = 05;
                        effects();
                        return;
                    }
                }
                break;
            // ButtonP 0 or 6 land here with no population change, yet still reach the reset and
            // nextTurn below. A new instance starts with ButtonP at 0, so calling challenge before
            // any action ends the turn this way.
            default:
                break;
        }


        // Closes the resolve buttons and brings back the seven main buttons after a failed claim
        // or the default; a claim that holds has already done so in effects().
        for (int i = 0; i < 2; i++)
        {
            buttons2[i].SetActive(false);
        }

        for (int i = 0; i < 7; i++)
        {
            buttons[i].SetActive(true);
        }

        // This is the only nextTurn call in challenge. Every path that did not hand over to
        // effects reaches it.
        nextTurn();
        
    }
    //abilities
	public void effects() 
    {
        // Applies the payoff of the action in ButtonP for the active species, then resets the
        // buttons and ends the turn. Cases 1 and 2 hit the opponent in targetPlayer, case 3 grows
        // the active species, case 4 sets its pass flag and case 5 rerolls its traits. It checks
        // none of the active species' traits itself; challenge does that before calling it.
        switch (ButtonP)
        {
            // The chosen target loses one, floored at 1. The attacker then gains two if the target
            // has no Poisonous trait in any slot, or loses one, also floored at 1, if it does.
            case 1: //poison
                // Seat 0 is one. Attacker branches exist only for curTurn 2, 3 and 4, so if
                // targetPlayer named the active seat itself, only the loss would apply.
                if (targetPlayer == 0)
                {
                    one.population -= 1;
                    if(one.population < 1)
                    {
                        one.population = 1;
                    }
                    if (curTurn == 2)
                    {
                        // For example, with two attacking, one at 5 and two at 6: one drops to 4,
                        // and two rises to 8 if none of one's slots is Poisonous, or falls to 5 if
                        // one is.
                        if (one.trait1 != Players.Traits.Poisonous && one.trait2 != Players.Traits.Poisonous && one.trait3 != Players.Traits.Poisonous)
                        {
                            two.population += 2;
                        }
                        else
                        {
                            two.population -= 1;
                            if (two.population < 1)
                            {
                                two.population = 1;
                            }
                        }
                        
                    }
                    if (curTurn == 3)
                    {
                        if (one.trait1 != Players.Traits.Poisonous && one.trait2 != Players.Traits.Poisonous && one.trait3 != Players.Traits.Poisonous)
                        {
                            three.population += 2;
                        }
                        else
                        {
                            three.population -= 1;
                            if (three.population < 1)
                            {
                                three.population = 1;
                            }
                        }
                    }
                    if (curTurn == 4)
                    {
                        if (one.trait1 != Players.Traits.Poisonous && one.trait2 != Players.Traits.Poisonous && one.trait3 != Players.Traits.Poisonous)
                        {
                            four.population += 2;
                        }
                        else
                        {
                            four.population -= 1;
                            if (four.population < 1)
                            {
                                four.population = 1;
                            }
                        }
                    }
                }
                // Seat 1 is two. The same loss and payoff apply, with the attacker picked by
                // curTurn 1, 3 or 4.
                if (targetPlayer == 1)
                {
                    two.population -= 1;
                    if (two.population < 1)
                    {
                        two.population = 1;
                    }
                    if (curTurn == 1)
                    {
                        if (two.trait1 != Players.Traits.Poisonous && two.trait2 != Players.Traits.Poisonous && two.trait3 != Players.Traits.Poisonous)
                        {
                            one.population += 2;
                        }
                        else
                        {
                            one.population -= 1;
                            if (one.population < 1)
                            {
                                one.population = 1;
                            }
                        }
                    }
                    if (curTurn == 3)
                    {
                        if (two.trait1 != Players.Traits.Poisonous && two.trait2 != Players.Traits.Poisonous && two.trait3 != Players.Traits.Poisonous)
                        {
                            three.population += 2;
                        }
                        else
                        {
                            three.population -= 1;
                            if (three.population < 1)
                            {
                                three.population = 1;
                            }
                        }
                    }
                    if (curTurn == 4)
                    {
                        if (two.trait1 != Players.Traits.Poisonous && two.trait2 != Players.Traits.Poisonous && two.trait3 != Players.Traits.Poisonous)
                        {
                            four.population += 2;
                        }
                        else
                        {
                            four.population -= 1;
                            if (four.population < 1)
                            {
                                four.population = 1;
                            }
                        }
                    }
                }
                // Seat 2 is three, with the attacker picked by curTurn 1, 2 or 4.
                if (targetPlayer == 2)
                {
                    three.population -= 1;
                    if (three.population < 1)
                    {
                        three.population = 1;
                    }
                    if (curTurn == 1)
                    {
                        if (three.trait1 != Players.Traits.Poisonous && three.trait2 != Players.Traits.Poisonous && three.trait3 != Players.Traits.Poisonous)
                        {
                            one.population += 2;
                        }
                        else
                        {
                            one.population -= 1;
                            if (one.population < 1)
                            {
                                one.population = 1;
                            }
                        }
                    }
                    if (curTurn == 2)
                    {
                        if (three.trait1 != Players.Traits.Poisonous && three.trait2 != Players.Traits.Poisonous && three.trait3 != Players.Traits.Poisonous)
                        {
                            two.population += 2;
                        }
                        else
                        {
                            two.population -= 1;
                            if (two.population < 1)
                            {
                                two.population = 1;
                            }
                        }
                    }
                    if (curTurn == 4)
                    {
                        if (three.trait1 != Players.Traits.Poisonous && three.trait2 != Players.Traits.Poisonous && three.trait3 != Players.Traits.Poisonous)
                        {
                            four.population += 2;
                        }
                        else
                        {
                            four.population -= 1;
                            if (four.population < 1)
                            {
                                four.population = 1;
                            }
                        }
                    }
                }
                // Seat 3 is four, with the attacker picked by curTurn 1, 2 or 3.
                if (targetPlayer == 3)
                {
                    four.population -= 1;
                    if (four.population < 1)
                    {
                        four.population = 1;
                    }
                    if (curTurn == 1)
                    {
                        if (four.trait1 != Players.Traits.Poisonous && four.trait2 != Players.Traits.Poisonous && four.trait3 != Players.Traits.Poisonous)
                        {
                            one.population += 2;
                        }
                        else
                        {
                            one.population -= 1;
                            if (one.population < 1)
                            {
                                one.population = 1;
                            }
                        }
                    }
                    if (curTurn == 2)
                    {
                        if (four.trait1 != Players.Traits.Poisonous && four.trait2 != Players.Traits.Poisonous && four.trait3 != Players.Traits.Poisonous)
                        {
                            two.population += 2;
                        }
                        else
                        {
                            two.population -= 1;
                            if (two.population < 1)
                            {
                                two.population = 1;
                            }
                        }
                    }
                    if (curTurn == 3)
                    {
                        if (four.trait1 != Players.Traits.Poisonous && four.trait2 != Players.Traits.Poisonous && four.trait3 != Players.Traits.Poisonous)
                        {
                            three.population += 2;
                        }
                        else
                        {
                            three.population -= 1;
                            if (three.population < 1)
                            {
                                three.population = 1;
                            }
                        }
                    }
                }
                break;
            // Unlike case 1, the attacker gains nothing here. The target loses one, and the
            // attacker loses one only when the target has a Poisonous trait; each is floored at 1.
            case 2://horns
                if (targetPlayer == 0)
                {
                    one.population -= 1;
                    if (one.population < 1)
                    {
                        one.population = 1;
                    }
                    if (curTurn == 2)
                    {
                        // For example, with the target at 1, the attacker at 4 and the target
                        // Poisonous, the target goes from 1 to 0 and back up to 1, while the
                        // attacker drops to 3.
                        if (one.trait1 == Players.Traits.Poisonous || one.trait2 == Players.Traits.Poisonous || one.trait3 == Players.Traits.Poisonous)
                        {
                            two.population -= 1;
                            if (two.population < 1)
                            {
                                two.population = 1;
                            }
                        }
                    }
                    if (curTurn == 3)
                    {
                        if (one.trait1 == Players.Traits.Poisonous || one.trait2 == Players.Traits.Poisonous || one.trait3 == Players.Traits.Poisonous)
                        {
                            three.population -= 1;
                            if (three.population < 1)
                            {
                                three.population = 1;
                            }
                        }
                    }
                    if (curTurn == 4)
                    {
                        if (one.trait1 == Players.Traits.Poisonous || one.trait2 == Players.Traits.Poisonous || one.trait3 == Players.Traits.Poisonous)
                        {
                            four.population -= 1;
                            if (four.population < 1)
                            {
                                four.population = 1;
                            }
                        }
                    }
                }
                // Seat 1 is two, with the attacker picked by curTurn 1, 3 or 4.
                if (targetPlayer == 1)
                {
                    two.population -= 1;
                    if (two.population < 1)
                    {
                        two.population = 1;
                    }
                    if (curTurn == 1)
                    {
                        if (two.trait1 == Players.Traits.Poisonous || two.trait2 == Players.Traits.Poisonous || two.trait3 == Players.Traits.Poisonous)
                        {
                            one.population -= 1;
                            if (one.population < 1)
                            {
                                one.population = 1;
                            }
                        }
                    }
                    if (curTurn == 3)
                    {
                        if (two.trait1 == Players.Traits.Poisonous || two.trait2 == Players.Traits.Poisonous || two.trait3 == Players.Traits.Poisonous)
                        {
                            three.population -= 1;
                            if (three.population < 1)
                            {
                                three.population = 1;
                            }
                        }
                    }
                    if (curTurn == 4)
                    {
                        if (two.trait1 == Players.Traits.Poisonous || two.trait2 == Players.Traits.Poisonous || two.trait3 == Players.Traits.Poisonous)
                        {
                            four.population -= 1;
                            if (four.population < 1)
                            {
                                four.population = 1;
                            }
                        }
                    }
                }
                // Seat 2 is three, with the attacker picked by curTurn 1, 2 or 4.
                if (targetPlayer == 2)
                {
                    three.population -= 1;
                    if (three.population < 1)
                    {
                        three.population = 1;
                    }
                    if (curTurn == 1)
                    {
                        if (three.trait1 == Players.Traits.Poisonous || three.trait2 == Players.Traits.Poisonous || three.trait3 == Players.Traits.Poisonous)
                        {
                            one.population -= 1;
                            if (one.population < 1)
                            {
                                one.population = 1;
                            }
                        }
                    }
                    if (curTurn == 2)
                    {
                        if (three.trait1 == Players.Traits.Poisonous || three.trait2 == Players.Traits.Poisonous || three.trait3 == Players.Traits.Poisonous)
                        {
                            two.population -= 1;
                            if (two.population < 1)
                            {
                                two.population = 1;
                            }
                        }
                    }
                    if (curTurn == 4)
                    {
                        if (three.trait1 == Players.Traits.Poisonous || three.trait2 == Players.Traits.Poisonous || three.trait3 == Players.Traits.Poisonous)
                        {
                            four.population -= 1;
                            if (four.population < 1)
                            {
                                four.population = 1;
                            }
                        }
                    }
                }
                // Seat 3 is four, with the attacker picked by curTurn 1, 2 or 3.
                if (targetPlayer == 3)
                {
                    four.population -= 1;
                    if (four.population < 1)
                    {
                        four.population = 1;
                    }
                    if (curTurn == 1)
                    {
                        if (four.trait1 == Players.Traits.Poisonous || four.trait2 == Players.Traits.Poisonous || four.trait3 == Players.Traits.Poisonous)
                        {
                            one.population -= 1;
                            if (one.population < 1)
                            {
                                one.population = 1;
                            }
                        }
                    }
                    if (curTurn == 2)
                    {
                        if (four.trait1 == Players.Traits.Poisonous || four.trait2 == Players.Traits.Poisonous || four.trait3 == Players.Traits.Poisonous)
                        {
                            two.population -= 1;
                            if (two.population < 1)
                            {
                                two.population = 1;
                            }
                        }
                    }
                    if (curTurn == 3)
                    {
                        if (four.trait1 == Players.Traits.Poisonous || four.trait2 == Players.Traits.Poisonous || four.trait3 == Players.Traits.Poisonous)
                        {
                            three.population -= 1;
                            if (three.population < 1)
                            {
                                three.population = 1;
                            }
                        }
                    }
                }
                break;
            // Case 3 has no target. The active species gains two, plus one more if any other
            // species has Plant in any slot, so the gain is 2 or 3.
            case 3://herb
                if (curTurn == 1)
                {
                    one.population += 2;
                    // For example, one at 6 with three holding Plant ends at 9; with no Plant
                    // among two, three and four, it ends at 8. The active species' own Plant trait
                    // is not counted.
                    if (two.trait1 == Players.Traits.Plant || two.trait2 == Players.Traits.Plant || two.trait3 == Players.Traits.Plant || three.trait1 == Players.Traits.Plant || three.trait2 == Players.Traits.Plant || three.trait3 == Players.Traits.Plant || four.trait1 == Players.Traits.Plant || four.trait2 == Players.Traits.Plant || four.trait3 == Players.Traits.Plant)
                    {
                        one.population += 1;
                    }
                }
                if (curTurn == 2)
                {
                    two.population += 2;
                    if (one.trait1 == Players.Traits.Plant || one.trait2 == Players.Traits.Plant || one.trait3 == Players.Traits.Plant || three.trait1 == Players.Traits.Plant || three.trait2 == Players.Traits.Plant || three.trait3 == Players.Traits.Plant || four.trait1 == Players.Traits.Plant || four.trait2 == Players.Traits.Plant || four.trait3 == Players.Traits.Plant)
                    {
                        two.population += 1;
                    }
                }
                if (curTurn == 3)
                {
                    three.population += 2;
                    if (one.trait1 == Players.Traits.Plant || one.trait2 == Players.Traits.Plant || one.trait3 == Players.Traits.Plant || two.trait1 == Players.Traits.Plant || two.trait2 == Players.Traits.Plant || two.trait3 == Players.Traits.Plant || four.trait1 == Players.Traits.Plant || four.trait2 == Players.Traits.Plant || four.trait3 == Players.Traits.Plant)
                    {
                        three.population += 1;
                    }
                }
                if (curTurn == 4)
                {
                    four.population += 2;
                    if (one.trait1 == Players.Traits.Plant || one.trait2 == Players.Traits.Plant || one.trait3 == Players.Traits.Plant || two.trait1 == Players.Traits.Plant || two.trait2 == Players.Traits.Plant || two.trait3 == Players.Traits.Plant || three.trait1 == Players.Traits.Plant || three.trait2 == Players.Traits.Plant || three.trait3 == Players.Traits.Plant)
                    {
                        four.population += 1;
                    }
                }
                break;
            // Marks the active seat as passed; no population changes. The turn still ends through
            // the reset below.
            case 4: //pass no one can challenge you
                if (curTurn == 1)
                {
                    // p1 stays set through turns 2, 3 and 4, during which Update disables the
                    // target button for one. nextTurn clears it as turn 4 hands back to 1.
                    p1 = true;
                }
                if (curTurn == 2)
                {
                    p2 = true;
                }
                if (curTurn == 3)
                {
                    p3 = true;
                }
                if (curTurn == 4)
                {
                    p4 = true;
                }
                break;
            // Case 5: rerolls all three traits of the active species at least once, and again
            // while any two slots are equal. The loop exits only once all three differ.
            case 5://adaptive
                // Only the active species is rerolled; the other species keep their traits. The
                // new set can match the old one, because nothing compares them.
                if (curTurn == 1)
                {
                    do
                    {
                        // Each pass of the loop redraws all three slots, not just the
                        // duplicated ones. A valid slot can therefore change again before the set
                        // becomes distinct.
                        for (int i = 0; i < 3; i++)
                        {
                            // The int overload of Random.Range excludes its upper bound, so rando
                            // is 0 to 5, and each pass draws three values out of six traits. All
                            // three differ with a chance of 6 x 5 x 4 / 216 = 120/216, about 0.56,
                            // so the loop runs about 1.8 passes on average.
                            int rando = Random.Range(0, 6);
                            switch (rando)
                            {
                                case 0:
                                    if (i == 0)
                                    {
                                        one.trait1 = Players.Traits.Hunter;
                                    }
                                    if (i == 1)
                                    {
                                        one.trait2 = Players.Traits.Hunter;
                                    }
                                    if (i == 2)
                                    {
                                        one.trait3 = Players.Traits.Hunter;
                                    }
                                    break;
                                case 1:
                                    if (i == 0)
                                    {
                                        one.trait1 = Players.Traits.Poisonous;
                                    }
                                    if (i == 1)
                                    {
                                        one.trait2 = Players.Traits.Poisonous;
                                    }
                                    if (i == 2)
                                    {
                                        one.trait3 = Players.Traits.Poisonous;
                                    }
                                    break;
                                case 2:
                                    if (i == 0)
                                    {
                                        one.trait1 = Players.Traits.Plant;
                                    }
                                    if (i == 1)
                                    {
                                        one.trait2 = Players.Traits.Plant;
                                    }
                                    if (i == 2)
                                    {
                                        one.trait3 = Players.Traits.Plant;
                                    }
                                    break;
                                case 3:
                                    if (i == 0)
                                    {
                                        one.trait1 = Players.Traits.Horned;
                                    }
                                    if (i == 1)
                                    {
                                        one.trait2 = Players.Traits.Horned;
                                    }
                                    if (i == 2)
                                    {
                                        one.trait3 = Players.Traits.Horned;
                                    }
                                    break;
                                case 4:
                                    if (i == 0)
                                    {
                                        one.trait1 = Players.Traits.Herbivore;
                                    }
                                    if (i == 1)
                                    {
                                        one.trait2 = Players.Traits.Herbivore;
                                    }
                                    if (i == 2)
                                    {
                                        one.trait3 = Players.Traits.Herbivore;
                                    }
                                    break;
                                case 5:
                                    if (i == 0)
                                    {
                                        one.trait1 = Players.Traits.Camouflage;
                                    }
                                    if (i == 1)
                                    {
                                        one.trait2 = Players.Traits.Camouflage;
                                    }
                                    if (i == 2)
                                    {
                                        one.trait3 = Players.Traits.Camouflage;
                                    }
                                    break;
                                case 6:
                                    if (i == 0)
                                    {
                                        one.trait1 = Players.Traits.Adaptive;
                                    }
                                    if (i == 1)
                                    {
                                        one.trait2 = Players.Traits.Adaptive;
                                    }
                                    if (i == 2)
                                    {
                                        one.trait3 = Players.Traits.Adaptive;
                                    }
                                    break;
                                default:
                                    if (i == 0)
                                    {
                                        one.trait1 = Players.Traits.Hunter;
                                    }
                                    if (i == 1)
                                    {
                                        one.trait2 = Players.Traits.Hunter;
                                    }
                                    if (i == 2)
                                    {
                                        one.trait3 = Players.Traits.Hunter;
                                    }
                                    break;
                            }
                        }
                    }
                    while (one.trait1 == one.trait2 || one.trait1 == one.trait3 || one.trait2 == one.trait3);
                }
                // The same reroll for two. The do-while condition tests two's slots, so the loop
                // ends only when two holds three distinct traits.
                if (curTurn == 2)
                {
                    do
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            int rando = Random.Range(0, 6);
                            switch (rando)
                            {
                                case 0:
                                    if (i == 0)
                                    {
                                        two.trait1 = Players.Traits.Hunter;
                                    }
                                    if (i == 1)
                                    {
                                        two.trait2 = Players.Traits.Hunter;
                                    }
                                    if (i == 2)
                                    {
                                        two.trait3 = Players.Traits.Hunter;
                                    }
                                    break;
                                case 1:
                                    if (i == 0)
                                    {
                                        two.trait1 = Players.Traits.Poisonous;
                                    }
                                    if (i == 1)
                                    {
                                        two.trait2 = Players.Traits.Poisonous;
                                    }
                                    if (i == 2)
                                    {
                                        two.trait3 = Players.Traits.Poisonous;
                                    }
                                    break;
                                case 2:
                                    if (i == 0)
                                    {
                                        two.trait1 = Players.Traits.Plant;
                                    }
                                    if (i == 1)
                                    {
                                        two.trait2 = Players.Traits.Plant;
                                    }
                                    if (i == 2)
                                    {
                                        two.trait3 = Players.Traits.Plant;
                                    }
                                    break;
                                case 3:
                                    if (i == 0)
                                    {
                                        two.trait1 = Players.Traits.Horned;
                                    }
                                    if (i == 1)
                                    {
                                        two.trait2 = Players.Traits.Horned;
                                    }
                                    if (i == 2)
                                    {
                                        two.trait3 = Players.Traits.Horned;
                                    }
                                    break;
                                case 4:
                                    if (i == 0)
                                    {
                                        two.trait1 = Players.Traits.Herbivore;
                                    }
                                    if (i == 1)
                                    {
                                        two.trait2 = Players.Traits.Herbivore;
                                    }
                                    if (i == 2)
                                    {
                                        two.trait3 = Players.Traits.Herbivore;
                                    }
                                    break;
                                case 5:
                                    if (i == 0)
                                    {
                                        two.trait1 = Players.Traits.Camouflage;
                                    }
                                    if (i == 1)
                                    {
                                        two.trait2 = Players.Traits.Camouflage;
                                    }
                                    if (i == 2)
                                    {
                                        two.trait3 = Players.Traits.Camouflage;
                                    }
                                    break;
                                case 6:
                                    if (i == 0)
                                    {
                                        two.trait1 = Players.Traits.Adaptive;
                                    }
                                    if (i == 1)
                                    {
                                        two.trait2 = Players.Traits.Adaptive;
                                    }
                                    if (i == 2)
                                    {
                                        two.trait3 = Players.Traits.Adaptive;
                                    }
                                    break;
                                default:
                                    if (i == 0)
                                    {
                                        two.trait1 = Players.Traits.Hunter;
                                    }
                                    if (i == 1)
                                    {
                                        two.trait2 = Players.Traits.Hunter;
                                    }
                                    if (i == 2)
                                    {
                                        two.trait3 = Players.Traits.Hunter;
                                    }
                                    break;
                            }
                        }
                    }
                    while (two.trait1 == two.trait2 || two.trait1 == two.trait3 || two.trait2 == two.trait3);
                }
                // The same reroll for three, with its own exit test on three's slots.
                if (curTurn == 3)
                {
                    do
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            int rando = Random.Range(0, 6);
                            switch (rando)
                            {
                                case 0:
                                    if (i == 0)
                                    {
                                        three.trait1 = Players.Traits.Hunter;
                                    }
                                    if (i == 1)
                                    {
                                        three.trait2 = Players.Traits.Hunter;
                                    }
                                    if (i == 2)
                                    {
                                        three.trait3 = Players.Traits.Hunter;
                                    }
                                    break;
                                case 1:
                                    if (i == 0)
                                    {
                                        three.trait1 = Players.Traits.Poisonous;
                                    }
                                    if (i == 1)
                                    {
                                        three.trait2 = Players.Traits.Poisonous;
                                    }
                                    if (i == 2)
                                    {
                                        three.trait3 = Players.Traits.Poisonous;
                                    }
                                    break;
                                case 2:
                                    if (i == 0)
                                    {
                                        three.trait1 = Players.Traits.Plant;
                                    }
                                    if (i == 1)
                                    {
                                        three.trait2 = Players.Traits.Plant;
                                    }
                                    if (i == 2)
                                    {
                                        three.trait3 = Players.Traits.Plant;
                                    }
                                    break;
                                case 3:
                                    if (i == 0)
                                    {
                                        three.trait1 = Players.Traits.Horned;
                                    }
                                    if (i == 1)
                                    {
                                        three.trait2 = Players.Traits.Horned;
                                    }
                                    if (i == 2)
                                    {
                                        three.trait3 = Players.Traits.Horned;
                                    }
                                    break;
                                case 4:
                                    if (i == 0)
                                    {
                                        three.trait1 = Players.Traits.Herbivore;
                                    }
                                    if (i == 1)
                                    {
                                        three.trait2 = Players.Traits.Herbivore;
                                    }
                                    if (i == 2)
                                    {
                                        three.trait3 = Players.Traits.Herbivore;
                                    }
                                    break;
                                case 5:
                                    if (i == 0)
                                    {
                                        three.trait1 = Players.Traits.Camouflage;
                                    }
                                    if (i == 1)
                                    {
                                        three.trait2 = Players.Traits.Camouflage;
                                    }
                                    if (i == 2)
                                    {
                                        three.trait3 = Players.Traits.Camouflage;
                                    }
                                    break;
                                case 6:
                                    if (i == 0)
                                    {
                                        three.trait1 = Players.Traits.Adaptive;
                                    }
                                    if (i == 1)
                                    {
                                        three.trait2 = Players.Traits.Adaptive;
                                    }
                                    if (i == 2)
                                    {
                                        three.trait3 = Players.Traits.Adaptive;
                                    }
                                    break;
                                default:
                                    if (i == 0)
                                    {
                                        three.trait1 = Players.Traits.Hunter;
                                    }
                                    if (i == 1)
                                    {
                                        three.trait2 = Players.Traits.Hunter;
                                    }
                                    if (i == 2)
                                    {
                                        three.trait3 = Players.Traits.Hunter;
                                    }
                                    break;
                            }
                        }
                    }
                    while (three.trait1 == three.trait2 || three.trait1 == three.trait3 || three.trait2 == three.trait3);
                }
                // The same reroll for four, with its own exit test on four's slots.
                if (curTurn == 4)
                {
                    do
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            int rando = Random.Range(0, 6);
                            switch (rando)
                            {
                                case 0:
                                    if (i == 0)
                                    {
                                        four.trait1 = Players.Traits.Hunter;
                                    }
                                    if (i == 1)
                                    {
                                        four.trait2 = Players.Traits.Hunter;
                                    }
                                    if (i == 2)
                                    {
                                        four.trait3 = Players.Traits.Hunter;
                                    }
                                    break;
                                case 1:
                                    if (i == 0)
                                    {
                                        four.trait1 = Players.Traits.Poisonous;
                                    }
                                    if (i == 1)
                                    {
                                        four.trait2 = Players.Traits.Poisonous;
                                    }
                                    if (i == 2)
                                    {
                                        four.trait3 = Players.Traits.Poisonous;
                                    }
                                    break;
                                case 2:
                                    if (i == 0)
                                    {
                                        four.trait1 = Players.Traits.Plant;
                                    }
                                    if (i == 1)
                                    {
                                        four.trait2 = Players.Traits.Plant;
                                    }
                                    if (i == 2)
                                    {
                                        four.trait3 = Players.Traits.Plant;
                                    }
                                    break;
                                case 3:
                                    if (i == 0)
                                    {
                                        four.trait1 = Players.Traits.Horned;
                                    }
                                    if (i == 1)
                                    {
                                        four.trait2 = Players.Traits.Horned;
                                    }
                                    if (i == 2)
                                    {
                                        four.trait3 = Players.Traits.Horned;
                                    }
                                    break;
                                case 4:
                                    if (i == 0)
                                    {
                                        four.trait1 = Players.Traits.Herbivore;
                                    }
                                    if (i == 1)
                                    {
                                        four.trait2 = Players.Traits.Herbivore;
                                    }
                                    if (i == 2)
                                    {
                                        four.trait3 = Players.Traits.Herbivore;
                                    }
                                    break;
                                case 5:
                                    if (i == 0)
                                    {
                                        four.trait1 = Players.Traits.Camouflage;
                                    }
                                    if (i == 1)
                                    {
                                        four.trait2 = Players.Traits.Camouflage;
                                    }
                                    if (i == 2)
                                    {
                                        four.trait3 = Players.Traits.Camouflage;
                                    }
                                    break;
                                case 6:
                                    if (i == 0)
                                    {
                                        four.trait1 = Players.Traits.Adaptive;
                                    }
                                    if (i == 1)
                                    {
                                        four.trait2 = Players.Traits.Adaptive;
                                    }
                                    if (i == 2)
                                    {
                                        four.trait3 = Players.Traits.Adaptive;
                                    }
                                    break;
                                default:
                                    if (i == 0)
                                    {
                                        four.trait1 = Players.Traits.Hunter;
                                    }
                                    if (i == 1)
                                    {
                                        four.trait2 = Players.Traits.Hunter;
                                    }
                                    if (i == 2)
                                    {
                                        four.trait3 = Players.Traits.Hunter;
                                    }
                                    break;
                            }
                        }
                    }
                    while (four.trait1 == four.trait2 || four.trait1 == four.trait3 || four.trait2 == four.trait3);
                }
                break;
            default:
                break;
        }
        // Every case, including default, reaches this reset: the resolution buttons hide and the
        // seven main buttons return. Both loops index the arrays directly, so they need two and
        // seven assigned entries.
        for (int i = 0; i < 2; i++)
        {
            buttons2[i].SetActive(false);
        }

        for (int i = 0; i < 7; i++)
        {
            buttons[i].SetActive(true);
        }

        // Runs for cases 4 and 5 as well, so passing or rerolling also uses up the turn.
        nextTurn();
    }
    /// <summary>
    /// Advances curTurn 1 to 2 to 3 to 4 and back to 1. Each step clears the pass flag of the seat
    /// about to play and runs checkWin before curTurn moves. A curTurn outside 1 to 4 matches no
    /// branch and stays where it is.
    /// </summary>
    public void nextTurn()
    {
        if (curTurn == 1)
        {
            // Clearing p2 as turn 2 begins ends the shelter two took on its previous turn. If two
            // passes again during this turn, p2 is set anew.
            p2 = false;
            // checkWin runs before curTurn moves, so it sees the populations left by the action
            // just resolved. If it finds a winner, the increment still runs before the scene
            // changes.
            checkWin();
            curTurn += 1;
        }
        else if (curTurn == 2)
        {
            p3 = false;
            checkWin();
            curTurn += 1;
        }
        else if (curTurn == 3)
        {
            p4 = false;
            checkWin();
            curTurn += 1;
        }
        else if (curTurn == 4)
        {
            // Clearing p1 here ends one's shelter just as its turn comes round again.
            p1 = false;
            checkWin();
            // Turn 4 wraps to 1 by assignment rather than increment, which keeps curTurn within 1
            // to 4.
            curTurn = 1;
        }
    }
}
