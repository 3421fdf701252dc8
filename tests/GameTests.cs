/*
 * Drives the real game scripts through the example host's scenes and asserts on the printed screen
 * and on the species' fields. Each test starts a fresh game with Program.Boot, which destroys
 * every live object, so no state from an earlier test carries over. Helpers layer up: Tap presses
 * and steps, ToReveal reaches the role reveal with four names, and ToBoard fixes the first player
 * and each species' traits so that outcomes do not depend on Random.Range.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// Plays the game through the example's scenes and the real scripts, tapping and typing as a user
/// would. The engine stand-in is one shared world, so the tests run one at a time in this class.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Player names in species order. Index i is species i + 1, and randTurn values index this
    /// array.
    /// </summary>
    static readonly string[] names = { "Ann", "Bob", "Cy", "Di" };

    static void Tap(string name)
    {
        // Null means the button was found, active and interactable, so a greyed-out or hidden
        // button fails the test here rather than silently doing nothing.
        Assert.Null(EventSystem.Tap(name));
        // Step runs one more frame after any frame that loads a scene, so the next assertion sees
        // the new scene after its Start and Update.
        Program.Step();
    }

    static Players Species(int number)
    {
        // FindGameObjectWithTag takes the newest active match, so species of the current game win
        // over any kept from an earlier one.
        return GameObject.FindGameObjectWithTag("Player" + number).GetComponent<Players>();
    }

    /// <summary>
    /// Overwrites the random deal after it has happened, so claims can be made true or false on
    /// purpose.
    /// </summary>
    static void Deal(int number, Players.Traits trait1, Players.Traits trait2, Players.Traits trait3)
    {
        Species(number).trait1 = trait1;
        Species(number).trait2 = trait2;
        Species(number).trait3 = trait3;
    }

    static void ToReveal()
    {
        Program.Boot();
        Tap("NewGame");
        for (int i = 0; i < 4; i++)
        {
            Assert.Null(EventSystem.Type("Player" + (i + 1) + "Name", names[i]));
        }
        Tap("Start");
    }

    /// <summary>
    /// The board with species first + 1 to play, and each species holding Hunter, Horned and
    /// Herbivore: no Poisonous and no Plant anywhere until a test deals them.
    /// </summary>
    static void ToBoard(int first)
    {
        ToReveal();
        GameObject.Find("GameManager").GetComponent<GameController>().randTurn = first;
        for (int i = 1; i <= 4; i++)
        {
            Deal(i, Players.Traits.Hunter, Players.Traits.Horned, Players.Traits.Herbivore);
        }
        // Nine taps: two per player (pass, then reveal) for four players, plus one to start the
        // board.
        for (int i = 0; i < 9; i++)
        {
            Tap("Next");
        }
    }

    static int[] Populations()
    {
        // Indexed by species number minus one. Each starts at 3 on a fresh board.
        return new[] { Species(1).population, Species(2).population, Species(3).population, Species(4).population };
    }

    [Fact]
    public void NewGameMakesFourPlayersWithThreeDifferentTraitsAndShowsSetup()
    {
        Program.Boot();
        Tap("NewGame");
        List<GameObject> players = GameObject.live.FindAll(obj => obj.GetComponent<Players>() != null);
        Assert.Equal(4, players.Count);
        foreach (GameObject obj in players)
        {
            Players player = obj.GetComponent<Players>();
            // A set of three only keeps all three when the traits are pairwise different.
            Assert.Equal(3, new HashSet<Players.Traits> { player.trait1, player.trait2, player.trait3 }.Count);
            Assert.DoesNotContain(Players.Traits.Null, new[] { player.trait1, player.trait2, player.trait3 });
        }
        // Screen prints texts before buttons, so the empty Player4Name is directly followed by the
        // Start button.
        Assert.Contains("Player4Name: \n[Start] Start", Program.Screen());
    }

    [Fact]
    public void StartKeepsSetupUntilAllFourNamesAreTyped()
    {
        Program.Boot();
        Tap("NewGame");
        for (int i = 0; i < 3; i++)
        {
            EventSystem.Type("Player" + (i + 1) + "Name", names[i]);
        }
        Tap("Start");
        // With three names typed, Start leaves the setup scene in place.
        Assert.Contains("[Start] Start", Program.Screen());
        EventSystem.Type("Player4Name", "Di");
        Tap("Start");
        for (int i = 1; i <= 4; i++)
        {
            Assert.Equal(names[i - 1], Species(i).name);
        }
        Assert.StartsWith("----\nReveal: Pass to Ann tap to reveal traits\n", Program.Screen());
    }

    [Fact]
    public void RevealWalksEachPlayerInTurnThenLoadsTheBoard()
    {
        ToReveal();
        for (int i = 1; i <= 4; i++)
        {
            Players player = Species(i);
            Assert.Contains("Reveal: Pass to " + player.name + " tap to reveal traits\n", Program.Screen());
            Tap("Next");
            Assert.Contains("Reveal: " + player.name + ", Your traits are " + player.trait1 + ", " + player.trait2 + ", " + player.trait3 + ". When", Program.Screen());
            Tap("Next");
        }
        // ToReveal leaves randTurn as the game chose it, so the expected first name is read back
        // from it.
        int first = GameObject.Find("GameManager").GetComponent<GameController>().randTurn;
        Assert.Contains("Reveal: Pass to " + names[first] + " and tap to start game\n", Program.Screen());
        Tap("Next");
        Assert.Contains("Turn: Players Turn: " + names[first] + "\n", Program.Screen());
    }

    [Fact]
    public void BoardShowsEachPopulationAndTheFirstPlayersTurn()
    {
        ToBoard(2);
        Assert.StartsWith("----\nPopulation1: Ann's Population:3\nPopulation2: Bob's Population:3\nPopulation3: Cy's Population:3\nPopulation4: Di's Population:3\nTurn: Players Turn: Cy\n[Grow] Grow\n", Program.Screen());
    }

    [Fact]
    public void GrowAddsOneAndPassesTheTurn()
    {
        ToBoard(3);
        Tap("Grow");
        Assert.Equal(new[] { 3, 3, 3, 4 }, Populations());
        Assert.Contains("Turn: Players Turn: Ann\n", Program.Screen());
    }

    [Theory]
    [InlineData("Hunter", false, new[] { 5, 3, 2, 3 })]
    [InlineData("Hunter", true, new[] { 2, 3, 2, 3 })]
    [InlineData("Horned", false, new[] { 3, 3, 2, 3 })]
    [InlineData("Horned", true, new[] { 2, 3, 2, 3 })]
    public void AllowedTargetedClaimHitsTheTargetAndPaysOffByPoison(string claim, bool poisonous, int[] populations)
    {
        // Ann plays against Cy, who is Target2. Hunter without poison gives Ann 3 to 5 and Cy 3 to
        // 2. With Cy poisonous, Ann instead drops to 2. Horned only costs Cy one, plus one from
        // Ann when Cy is poisonous.
        ToBoard(0);
        if (poisonous)
        {
            Deal(3, Players.Traits.Poisonous, Players.Traits.Plant, Players.Traits.Adaptive);
        }
        Tap(claim);
        // Targets list the other three species in player order, so Target2 means Cy for Ann.
        Assert.Contains("[Target1] Target  Bob\n[Target2] Target  Cy\n[Target3] Target  Di\n", Program.Screen());
        Tap("Target2");
        Tap("Allow");
        Assert.Equal(populations, Populations());
        Assert.Contains("Turn: Players Turn: Bob\n", Program.Screen());
    }

    [Fact]
    public void ChallengedClaimThatIsNotHeldCostsOne()
    {
        // No species holds Camouflage, so Bob's claim fails and the challenge costs Bob one (3 to
        // 2).
        ToBoard(1);
        Tap("Camouflage");
        Tap("Challenge");
        Assert.Equal(new[] { 3, 2, 3, 3 }, Populations());
        Assert.Contains("Turn: Players Turn: Cy\n", Program.Screen());
    }

    [Fact]
    public void ChallengedClaimThatHoldsTakesEffectOnceAndPassesTheTurnOnce()
    {
        // Ann does hold Hunter, so the challenged claim yields the same 5 and 2 as an allowed one,
        // and exactly one Grow button is shown for Bob.
        ToBoard(0);
        Tap("Hunter");
        Tap("Target2");
        Tap("Challenge");
        Assert.Equal(new[] { 5, 3, 2, 3 }, Populations());
        Assert.Contains("Turn: Players Turn: Bob\n[Grow] Grow\n", Program.Screen());
    }

    [Fact]
    public void PopulationNeverFallsBelowOne()
    {
        // Ann's false Adaptive claim would cost one but leaves her at 1. Then Bob's Hunter on
        // Target1, which is Ann for him, also leaves her at 1 while Bob gains two.
        ToBoard(0);
        Species(1).population = 1;
        Tap("Adaptive");
        Tap("Challenge");
        Tap("Hunter");
        Tap("Target1");
        Tap("Allow");
        Assert.Equal(new[] { 1, 5, 3, 3 }, Populations());
    }

    [Theory]
    [InlineData(false, new[] { 5, 3, 3, 3 })]
    [InlineData(true, new[] { 6, 3, 3, 3 })]
    public void HerbivoreGainsTwoAndOneMoreWhenAnotherHasPlant(bool plant, int[] populations)
    {
        // Ann's Herbivore takes 3 to 5, or to 6 when Di holds Plant.
        ToBoard(0);
        if (plant)
        {
            Deal(4, Players.Traits.Plant, Players.Traits.Hunter, Players.Traits.Horned);
        }
        Tap("Herbivore");
        Tap("Allow");
        Assert.Equal(populations, Populations());
    }

    [Fact]
    public void AllowedAdaptiveDrawsThreeNewDifferentTraits()
    {
        ToBoard(0);
        Deal(1, Players.Traits.Adaptive, Players.Traits.Hunter, Players.Traits.Plant);
        Tap("Adaptive");
        Tap("Allow");
        Players.Traits[] traits = { Species(1).trait1, Species(1).trait2, Species(1).trait3 };
        Assert.Equal(3, new HashSet<Players.Traits>(traits).Count);
        Assert.DoesNotContain(Players.Traits.Adaptive, traits);
    }

    [Fact]
    public void CamouflageGreysTheTargetForTheOthersUntilItsOwnTurn()
    {
        ToBoard(0);
        // For Bob, Cy and Di in turn, Target1 is Ann, so each of their three Hunter claims finds
        // her greyed out. After Ann's Grow the turn returns to Bob, who can target her again.
        Deal(1, Players.Traits.Camouflage, Players.Traits.Hunter, Players.Traits.Horned);
        Tap("Camouflage");
        Tap("Allow");
        for (int i = 0; i < 3; i++)
        {
            Tap("Hunter");
            Assert.Equal("Target1 is greyed out.", EventSystem.Tap("Target1"));
            Tap("Target2");
            Tap("Allow");
        }
        Tap("Grow");
        Tap("Hunter");
        Assert.Contains("[Target1] Target  Ann\n", Program.Screen());
    }

    [Fact]
    public void EachTargetButtonMeansTheOtherSpeciesInPlayerOrder()
    {
        ToBoard(0);
        for (int i = 1; i <= 4; i++)
        {
            // At 9 no Horned hit can bring anyone to 10 or near the floor of 1, so each claim
            // changes exactly one population.
            Species(i).population = 9;
        }
        for (int claim = 0; claim < 12; claim++)
        {
            // Example: claim 5 gives active 2 (Bob) and slot 1. Others are {1, 3, 4}, so Target2
            // means Cy, who loses one.
            int active = claim % 4 + 1;
            int slot = claim / 4;
            List<int> others = new List<int> { 1, 2, 3, 4 };
            others.Remove(active);
            int[] expected = Populations();
            expected[others[slot] - 1] -= 1;
            Tap("Horned");
            Assert.Contains("[Target" + (slot + 1) + "] Target  " + names[others[slot] - 1] + "\n", Program.Screen());
            Tap("Target" + (slot + 1));
            Tap("Allow");
            Assert.Equal(expected, Populations());
        }
    }

    [Fact]
    public void ViewTraitsShowsAndHidesTheActiveSpeciesTraits()
    {
        ToBoard(1);
        Tap("ViewTraits");
        // Bob was dealt Hunter, Horned and Herbivore by ToBoard. The second tap hides the Traits
        // text, and Screen skips inactive objects.
        Assert.Contains("Traits: Hunter, Horned, Herbivore\n", Program.Screen());
        Tap("ViewTraits");
        Assert.DoesNotContain("Traits:", Program.Screen());
    }

    [Fact]
    public void TenAboveEveryOtherWinsAndTheWinnerScreenLeadsToANewGame()
    {
        ToBoard(0);
        // Grow takes Ann from 9 to 10, above every other species.
        Species(1).population = 9;
        Tap("Grow");
        Assert.StartsWith("----\nWinner: Winner is Ann! Ann 10 Bob 3 Cy 3 Di 3\n[Again]", Program.Screen());
        Tap("Again");
        // NewGame works again because the start button looks up the GameManager on each tap.
        Tap("NewGame");
        Assert.Contains("[Start] Start", Program.Screen());
    }

    [Fact]
    public void TenTiedWithAnotherDoesNotWin()
    {
        ToBoard(0);
        Species(1).population = 9;
        // Ann's 10 only ties Bob's, so there is no winner and the turn passes to Bob.
        Species(2).population = 10;
        Tap("Grow");
        Assert.Contains("Turn: Players Turn: Bob\n", Program.Screen());
    }
}
