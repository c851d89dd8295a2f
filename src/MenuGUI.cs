using UnityEngine;
using System.Collections;

// Description: Controls the main menu GUI interface.
public class MenuGUI : MonoBehaviour
{
	//! Loads a new scene to start game.
	public void StartGame()
	{
		StartCoroutine("ButtonAction", "Level1");
	}
	
	//! Game resumes on pop-up menu.
	public void Resume()
	{
		// Destroying this menu object after 0.1 seconds is all that resuming does.
		Destroy(gameObject, 0.1f);
	}
	
	//! Loads back to the main menu screen.
	public void Menu()
	{
		StartCoroutine("ButtonAction", "Menu");
	}
	
	//! Quits the game.
	public void ExitGame()
	{
		StartCoroutine("ButtonAction", "Quit");
	}

	/* Controls when the player hits a button.
	 * 
	 * @param levelName - The name of the level to load
	 *                    when the player hits a button. ("Quit"
	 *                    quits the game when hit.)
	 */
	IEnumerator ButtonAction(string levelName)
	{
		// The 0.35 second delay applies to every button, quitting included.
		yield return new WaitForSeconds (.35f);
		// The name "Quit" is reserved, so no scene can be loaded under that name.
		if(levelName != "Quit")
		{
			Application.LoadLevel(levelName);
		}
		else
		{
			Application.Quit();
			Debug.Log("Have Quit");
		}
	}
}
