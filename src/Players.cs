/*
 * Holds one player's name, three traits and population on a game object that survives scene loads.
 * On the first frame it rolls each trait at random from the first seven traits, rerolling all
 * three until no two match, so the player ends with three distinct traits. The population starts
 * at 3 and is read, with the name, by the winner screen.
 */
using UnityEngine;

public class Players : MonoBehaviour
{
    /// <summary>
    /// Null is last, value 7, so the roll in Start, which yields 0 to 6, never picks it.
    /// </summary>
    public enum Traits { Hunter, Poisonous, Plant, Horned, Herbivore, Camouflage, Adaptive, Null}

    /// <summary>
    /// This field hides the inherited object name, so reading name through a Players reference
    /// gives this string, which is null until some other code assigns it.
    /// </summary>
    public string name = null;
    /// <summary>
    /// Enum fields default to Hunter, the value 0, so unless the inspector sets them apart all
    /// three start equal and the loop in Start runs.
    /// </summary>
    public Traits trait1, trait2, trait3;
    public int population = 3;

    private void Awake()
    {
        // Keeps this object, and with it the traits and population, alive when a new scene loads,
        // so later scenes can still read them.
        DontDestroyOnLoad(gameObject);      
    }

    // Start is called before the first frame update
    void Start()
    {
        // Every pass rerolls all three traits, not just the repeated ones; with seven choices a
        // pass gives three distinct traits with chance 7 x 6 x 5 / 343 = 210/343, about 61
        // percent. If the inspector already set three different traits, the loop is skipped and
        // they are kept.
        while (trait1 == trait2 || trait1 == trait3 || trait2 == trait3)
        {
            for (int i = 0; i < 3; i++)
            {
                // The integer form of Random.Range excludes its upper bound, so r is 0 to 6, and
                // each case maps r to the trait at the same position in Traits.
                int r = Random.Range(0, 7);
                switch (r)
                {
                    case 0:
                        // i picks which field gets the rolled trait: 0 is trait1, 1 is trait2, 2
                        // is trait3.
                        if (i == 0)
                        {
                            trait1 = Traits.Hunter;
                        }
                       else if (i == 1)
                        {
                            trait2 = Traits.Hunter;
                        }
                        else if (i == 2)
                        {
                            trait3 = Traits.Hunter;
                        }
                        break;
                    case 1:
                        if (i == 0)
                        {
                            trait1 = Traits.Poisonous;
                        }
                        else if (i == 1)
                        {
                            trait2 = Traits.Poisonous;
                        }
                        else if (i == 2)
                        {
                            trait3 = Traits.Poisonous;
                        }
                        break;
                    case 2:
                        if (i == 0)
                        {
                            trait1 = Traits.Plant;
                        }
                        else if (i == 1)
                        {
                            trait2 = Traits.Plant;
                        }
                        else if (i == 2)
                        {
                            trait3 = Traits.Plant;
                        }
                        break;
                    case 3:
                        if (i == 0)
                        {
                            trait1 = Traits.Horned;
                        }
                        else if (i == 1)
                        {
                            trait2 = Traits.Horned;
                        }
                        else if (i == 2)
                        {
                            trait3 = Traits.Horned;
                        }
                        break;
                    case 4:
                        if (i == 0)
                        {
                            trait1 = Traits.Herbivore;
                        }
                        else if (i == 1)
                        {
                            trait2 = Traits.Herbivore;
                        }
                        else if (i == 2)
                        {
                            trait3 = Traits.Herbivore;
                        }
                        break;
                    case 5:
                        if (i == 0)
                        {
                            trait1 = Traits.Camouflage;
                        }
                        else if (i == 1)
                        {
                            trait2 = Traits.Camouflage;
                        }
                        else if (i == 2)
                        {
                            trait3 = Traits.Camouflage;
                        }
                        break;
                    case 6:
                        if (i == 0)
                        {
                            trait1 = Traits.Adaptive;
                        }
                        else if (i == 1)
                        {
                            trait2 = Traits.Adaptive;
                        }
                        else if (i == 2)
                        {
                            trait3 = Traits.Adaptive;
                        }
                        break;
                    default:
                        if (i == 0)
                        {
                            trait1 = Traits.Hunter;
                        }
                        else if (i == 1)
                        {
                            trait2 = Traits.Hunter;
                        }
                        else if (i == 2)
                        {
                            trait3 = Traits.Hunter;
                        }
                        break;
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
               
    }
}
