// Plays the Unity player's part: builds what the scenes would hold, clicks, and runs frames until Exit.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

new GameObject("Menu").AddComponent<ChangeScene>().LoadScene("Board");
Console.WriteLine("Scene: " + SceneManager.activeScene);

var piece = new GameObject("Piece").AddComponent<FollowThePath>();
piece.waypoints = new Transform[3];
for (int i = 0; i < 3; i++)
{
    piece.waypoints[i] = new GameObject("Waypoint" + i).transform;
    piece.waypoints[i].position = new Vector3(i, i % 2, 0);
}
piece.moveAllowed = true;

var fact = new GameObject("Fact").AddComponent<CardFact>();
fact.Panel = new GameObject("Panel");
fact.Panel.SetActive(false);
fact.OpenPanel();
var popup = new GameObject("Popup").AddComponent<popupfact>();
popup.popUp = new GameObject("PopUp");
popup.popUp.SetActive(false);
popup.aktif = true;
popup.gameObject.SendMessage("OnMouseDown");
var shown = new[] { fact.Panel, popup.popUp };

for (int frame = 1; Application.isPlaying; frame++)
{
    Engine.Frame(1f / 60);
    if (frame % 60 == 0 || piece.waypointIndex == 3)
    {
        Console.WriteLine($"{frame / 60f:0.00} s: piece at ({piece.transform.position.x}, {piece.transform.position.y})");
        foreach (var thing in shown)
        {
            Console.WriteLine($"  {thing.name} shows: {thing.activeSelf}");
        }
    }
    if (piece.waypointIndex == 3)
    {
        new GameObject("Exit").AddComponent<ExitGame>().Exit();
    }
}
