// Plays the Unity player's part: builds what the scenes would hold, clicks, and runs frames until Exit.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

new GameObject("Menu").AddComponent<ChangeScene>().LoadScene("Board");
// Prints whatever LoadScene left in SceneManager.activeScene, which in the stub is only a recorded
// name.
Console.WriteLine("Scene: " + SceneManager.activeScene);

var piece = new GameObject("Piece").AddComponent<FollowThePath>();
piece.waypoints = new Transform[3];
for (int i = 0; i < 3; i++)
{
    // Waypoint i sits at (i, i % 2), so the path runs (0,0), (1,1), (2,0).
    piece.waypoints[i] = new GameObject("Waypoint" + i).transform;
    piece.waypoints[i].position = new Vector3(i, i % 2, 0);
}
piece.moveAllowed = true;

// The card is deactivated before T is added, so T gets Awake but not OnEnable until the card is
// activated. The SpriteRenderer already exists when T is added.
SpriteRenderer Card<T>(string name) where T : MonoBehaviour, new()
{
    var card = new GameObject(name);
    card.SetActive(false);
    var rend = card.AddComponent<SpriteRenderer>();
    card.AddComponent<T>();
    return rend;
}
var cards = new[] { Card<CardsFactGen>("Fact card"), Card<CardsTruthGen>("Truth card"), Card<CardsDareGen>("Dare card") };
var fact = new GameObject("Fact").AddComponent<CardFact>();
fact.Panel = cards[0].gameObject;
fact.OpenPanel();
var popup = new GameObject("Popup").AddComponent<popupfact>();
popup.popUp = cards[1].gameObject;
popup.aktif = true;
popup.gameObject.SendMessage("OnMouseDown");
cards[2].gameObject.SetActive(true);

// Runs 60-fps frames until Application.isPlaying turns false. frame / 60f gives seconds, so frame
// 120 prints 2.00 s.
for (int frame = 1; Application.isPlaying; frame++)
{
    Engine.Frame(1f / 60);
    if (frame % 60 == 0 || piece.waypointIndex == 3)
    {
        Console.WriteLine($"{frame / 60f:0.00} s: piece at ({piece.transform.position.x}, {piece.transform.position.y})");
        foreach (var card in cards)
        {
            Console.WriteLine($"  {card.gameObject.name} shows: {card.gameObject.activeSelf}, on {card.sprite.name}");
        }
    }
    // Index 3 is one past the last of the three waypoints. From then on each frame adds an Exit
    // object, and the loop stops once Application.isPlaying is false.
    if (piece.waypointIndex == 3)
    {
        new GameObject("Exit").AddComponent<ExitGame>().Exit();
    }
}
