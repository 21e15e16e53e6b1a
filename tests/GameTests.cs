/*
 * These xUnit tests drive the game scripts through the static stub engine. Each test builds its
 * own objects and advances time in frames of 1/60 s. Engine's behaviour, coroutine and started
 * lists are never cleared, so objects from earlier tests keep getting Update in later ones, and
 * parallel runs are off. Application.isPlaying also stays false once the scene test has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Each frame is 1/60 s, so 60 frames make one simulated second.
    /// </summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(1f / 60);
        }
    }

    [Fact]
    public void PieceWaitsThenWalksThePathAndStopsOnTheLastWaypoint()
    {
        var piece = new GameObject("Piece").AddComponent<FollowThePath>();
        piece.waypoints = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            piece.waypoints[i] = new GameObject("Waypoint").transform;
            // 1 - i % 2 puts the waypoints at (0,1), (1,0), (2,1).
            piece.waypoints[i].position = new Vector3(i, 1 - i % 2, 0);
        }
        // This is half a second with moveAllowed false, and the assert expects the piece already
        // on the first waypoint.
        Frames(30);
        Assert.Equal(piece.waypoints[0].position, piece.transform.position);
        piece.moveAllowed = true;
        // 240 frames are four seconds. Index 3 is one past the last waypoint, so the whole path
        // was walked.
        Frames(240);
        Assert.Equal(3, piece.waypointIndex);
        Assert.Equal(piece.waypoints[2].position, piece.transform.position);
    }

    [Fact]
    public void CardFactClickFlipsItsPanelOnlyWhenItHasOne()
    {
        var card = new GameObject("Card").AddComponent<CardFact>();
        // The first call has a null Panel and must not throw. A new GameObject starts active, so
        // the next call turns it off.
        card.OpenPanel();
        card.Panel = new GameObject("Panel");
        card.OpenPanel();
        Assert.False(card.Panel.activeSelf);
        card.OpenPanel();
        Assert.True(card.Panel.activeSelf);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PopupClickSetsItsStateToAktif(bool aktif)
    {
        var popup = new GameObject("Popup").AddComponent<popupfact>();
        popup.popUp = new GameObject("PopUp");
        // The popup starts opposite to aktif and is clicked twice. Two toggles would bring it back
        // to !aktif, so the assert shows that a click sets the state to aktif.
        popup.popUp.SetActive(!aktif);
        popup.aktif = aktif;
        // The stub's SendMessage finds OnMouseDown by name even if it is private.
        popup.gameObject.SendMessage("OnMouseDown");
        popup.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(aktif, popup.popUp.activeSelf);
    }

    [Fact]
    public void SceneLoadsAndExitStopsThePlayer()
    {
        new GameObject("Menu").AddComponent<ChangeScene>().LoadScene("Board");
        Assert.Equal("Board", SceneManager.activeScene);
        new GameObject("Exit").AddComponent<ExitGame>().Exit();
        Assert.False(Application.isPlaying);
    }

    [Theory]
    [InlineData(typeof(CardsTruthGen), "Truth")]
    [InlineData(typeof(CardsDareGen), "Dare")]
    [InlineData(typeof(CardsFactGen), "Fact")]
    public void CardShufflesThroughItsDeckThenStops(Type generator, string deck)
    {
        var card = new GameObject(deck);
        // In the stub, Awake still runs on this inactive card, so the sprite is already deck + "9"
        // before the card is activated.
        card.SetActive(false);
        var rend = card.AddComponent<SpriteRenderer>();
        // AddComponent is generic, so reflection supplies the generator type from InlineData.
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(generator).Invoke(card, null);
        Assert.Equal(deck + "9", rend.sprite.name);
        card.SetActive(true);
        var seen = new HashSet<string>();
        // 66 frames, about 1.1 s, collect every sprite name shown while shuffling.
        for (int i = 0; i < 66; i++)
        {
            seen.Add(rend.sprite.name);
            Engine.Frame(1f / 60);
        }
        var shown = rend.sprite;
        Frames(60);
        // Assert.Same compares references, so a later swap to an equal-named sprite would still
        // fail.
        Assert.Same(shown, rend.sprite);
        Assert.True(seen.Count > 1);
        // Each name must be the deck name followed by one digit, such as Dare7.
        Assert.All(seen, name => Assert.Matches("^" + deck + "[0-9]$", name));
    }
}
