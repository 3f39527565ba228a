/*
 * Plays SampleScene at the console: Input.GetAxis reads the shared h and v, and
 * SceneManager.LoadScene rebuilds the scene. Each typed line either presses restart or sets the
 * axes and runs Step for some seconds. The active objects and both texts are printed after every
 * line.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//The engine's part: builds SampleScene, then plays it from typed lines at 50 steps a second
PlayerController game = null;
float h = 0, v = 0;
Input.GetAxis = axis => axis == "Horizontal" ? h : v;
SceneManager.LoadScene = name =>
{
	// Made before the scene is cleared, so the prefab stays out of the scene list and is never
	// stepped or printed.
	var prefab = new GameObject("PickUp", "PickUp", new Rigidbody2D(), new Rotator());
	GameObject.scene.Clear();
	game = new PlayerController { timerText = new Text(), winText = new Text(), restartButton = new Button(), prefab = prefab };
	new GameObject("Player", "Player", new Rigidbody2D(), game);
	new GameObject("RestartButton", "", game.restartButton);
	game.gameObject.SendMessage("Start");
};
SceneManager.LoadScene("SampleScene");
for (string line; (line = Console.ReadLine()) != null;)
{
	if (line == "restart" && game.restartButton.gameObject.activeSelf)
		game.OnRestartButtonPress();
	else if (line.Split(' ') is [var x, var y, var s] && float.TryParse(x, out h) && float.TryParse(y, out v) && float.TryParse(s, out var seconds))
		for (var i = 0; i < seconds * 50; i++)
			Step();
	foreach (var g in GameObject.scene)
		if (g.activeSelf)
			Console.Write($"{g.name} {g.transform.position:0.#} {g.transform.angle:0} ");
	Console.WriteLine(game.timerText.text + " " + game.winText.text);
}

//messages the scripts, moves the bodies and reports touches to the player
void Step()
{
	// A copy, since clones made during the messages join the scene list.
	foreach (var g in GameObject.scene.ToArray())
		if (g.activeSelf)
		{
			g.SendMessage("FixedUpdate");
			g.SendMessage("Update");
		}
	foreach (var g in GameObject.scene)
		if (g.activeSelf && g.GetComponent<Rigidbody2D>() is { } body)
		{
			g.transform.position += body.velocity * Time.deltaTime;
			if (g != game.gameObject && Vector2.Distance(g.transform.position, game.transform.position) < 1)
				game.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = g });
		}
}
