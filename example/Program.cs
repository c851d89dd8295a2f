using UnityEngine;

// Plays the engine's part: makes each scene's objects and runs frames of 0.02 seconds.
Application.LoadLevel("Menu");
LevelCounter counter = new LevelCounter();
new MenuGUI().StartGame();
while (Application.loadedLevelName != "Level1") Engine.Frame(0.02f);
Debug.Log("Scene " + Application.loadedLevelName + ", counter kept: " + Engine.objects.Contains(counter) + ", level " + counter.level);

Application.LoadLevel("P&CLevel1");
Movement player = new Movement { batteryRed = new GameObject(), leftDoorwayCollS = new GameObject(),
	rightDoorwayCollS = new GameObject(), frontDoorwayCollS = new GameObject(), backDoorwayCollS = new GameObject() };
Engine.Frame(0.02f);
// Click to the left, toward the left doorway.
Input.mousePosition = new Vector3(-12, 0, 0);
Input.buttonUp = 0;
for (int i = 0; i < 125; i++) Engine.Frame(0.02f);
Debug.Log("Player at " + player.transform.position);

player.SendMessage("OnCollisionEnter", new Collision { gameObject = player.leftDoorwayCollS });
Debug.Log("Doorway " + player.checkDoorway + ", scene " + Application.loadedLevelName);

new MenuGUI().ExitGame();
while (!Application.quit) Engine.Frame(0.02f);
