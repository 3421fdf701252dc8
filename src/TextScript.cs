using UnityEngine;
using UnityEngine.UI;

public class TextScript : MonoBehaviour
{
    public Button yourButton;
    private GameObject GC;

    // Start is called before the first frame update
    void Start()
    {
        // Expects an object named "GameManager" holding a GameController; without it this throws
        // and the game never starts.
        GC = GameObject.Find("GameManager");
        GC.GetComponent<GameController>().StartGame();
        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

     void TaskOnClick()
    {
         // Each press advances the story by one; the controller decides what each number shows.
         GC.GetComponent<GameController>().TextNumber = GC.GetComponent<GameController>().TextNumber + 1;
    }

    // Update is called once per frame
    void Update()
    {
    }

    
}
