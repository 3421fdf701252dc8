/*
 * Looks up the GameManager object when it starts, and on SGame reads the four player name Text
 * fields, passing control to GameController.SetNames only when none of the four is empty.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CheckStart : MonoBehaviour
{
    // Start is called before the first frame update
    GameObject GC;
    public GameObject name1;
    public GameObject name2;
    public GameObject name3;
    public GameObject name4;
    void Start()
    {
        GC = GameObject.Find("GameManager");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SGame()
    {
        name1 = GameObject.Find("Player1Name");
        name2 = GameObject.Find("Player2Name");
        name3 = GameObject.Find("Player3Name");
        name4 = GameObject.Find("Player4Name");
        // If any field is empty, nothing happens and the names stay unsaved; all four name objects
        // must exist in the scene for this check to run.
        if (name1.GetComponent<Text>().text != string.Empty && name2.GetComponent<Text>().text != string.Empty && name3.GetComponent<Text>().text != string.Empty && name4.GetComponent<Text>().text != string.Empty)
        {
            GC.GetComponent<GameController>().SetNames();
        }
    }
}
