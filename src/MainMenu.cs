/*
 * Draws the title screen on every GUI pass: four fixed text blocks placed relative to the screen
 * size and three buttons that load scene 1, load scene 2 or quit.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	private string Description="Descriptions:\nPlay one of most tactical fighter Plane Gamein new history. F14 Tom Cat is best known for its manueover and agilities\nYour F14 is equiped with Air to Air, Air to Ground and Self Defence Cheff &Flares\n";
	private string Instructions="Instructions:\n Use Arrow Keys to give direction to PlaneUse Plane shape button for firing AIM-7 Sidewinder Use Next round button for JDAM 10 for\nfor ground Targets, Cheff for self security  against SAM's. Radar gives you awareness about\n threats around you (Fighter Jets and Enemies at ground). Enjoy It";
	private string lvl1="Level 1:\n Search Down Diffferent Targets on Groundand in the air. Targets are spreaded\n on all around. Be careful from SAM's\nDestroy both buildings using your JDAMS and eleminate Air Defence.\n Other wise they countineue to fire CRUISE at your groundBuilding\nDestroy flying Cruise missiles using CHEFFS.";
	private string lvl2="Level 2:\n Destroy Opponents building. 4th and 4++ Generation \n Figthers are flying in the airDestroy Targets\n in Ground and in air. on all around. Be careful from SAM's\n Clear the sky and down all your opponents";
	void OnGUI () {
		GUI.Label(new Rect(Screen.width/4 -20, 10, 800, 200), Description);
		GUI.Label(new Rect(Screen.width/4 -20, 100, 800, 200), Instructions);
		// These two blocks are anchored 200 pixels above the bottom, the second 400 pixels in from
		// the right edge, so they follow the window size.
		GUI.Label(new Rect(Screen.width/4 -20, Screen.height - 200, 300, 200), lvl1);
		GUI.Label(new Rect(Screen.width - 400, Screen.height - 200, 300, 200), lvl2);
		// GUI.Button returns true only on the pass that handles the click, so each branch runs
		// once per press.
		if(GUI.Button(new Rect(Screen.width / 2-120, Screen.height / 2-40, 100, 50), "Level 1")) 
		{
			// The number is the scene's index in the build settings, not a name; reordering scenes
			// there changes what these buttons open.
			Application.LoadLevel(1);
		}
		if(GUI.Button(new Rect(Screen.width / 2 +120, Screen.height / 2-40, 100, 50), "Level 2")) 
		{
			Application.LoadLevel(2);
		}
		if(GUI.Button(new Rect(Screen.width / 2 -10, Screen.height / 2 +20, 100, 50), "Exit")) 
		{
			// Quit has no effect when running inside the editor.
			Application.Quit();
		}
	}
}
