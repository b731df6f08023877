/*
 * Shows a button that opens the touch-screen keyboard and copies its current text into the
 * EnterName label on every GUI pass.
 */
using UnityEngine;

public class GetInput1 : MonoBehaviour {

	public GUIText EnterName;
	public TouchScreenKeyboard keyboard;
	public string inputtext = "Enter Name";

	void OnGUI() {
				if (GUI.Button (new Rect (0, 10, 200, 32), "Enter Name")) {
						keyboard = TouchScreenKeyboard.Open (inputtext);
				}
				if (keyboard != null) {
						inputtext = keyboard.text;
				}
		EnterName.text=inputtext;
		}
}
