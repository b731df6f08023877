/*
 * Loads a texture saved in PlayerPrefs as base64 image bytes and applies it to this object's
 * material, but only in the three completion scenes and only while the material has no main
 * texture.
 */
using UnityEngine;
using System;

public class Getimage : MonoBehaviour {

		public bool TempBool;

		void Start () {
		TempBool=true;
				if (Application.loadedLevelName == "LevelComplete" || Application.loadedLevelName == "BonusLevelComplete" || Application.loadedLevelName == "SnowModeBonusLevelComplete") {
						if (GetComponent<Renderer>().material.mainTexture == null) {
								RetriveTexture ("saveAs");
								
						}
				}
		Invoke("MakeTempBoolFalse",2.25f);
		}
		void MakeTempBoolFalse()
		{
			TempBool=false;
		}
		void Update () {
				// Repeats the Start check each frame, so the texture is reloaded whenever the
				// material's main texture is null.
				if (Application.loadedLevelName == "LevelComplete" || Application.loadedLevelName == "BonusLevelComplete" || Application.loadedLevelName == "SnowModeBonusLevelComplete") {
						if (GetComponent<Renderer>().material.mainTexture == null) {
								RetriveTexture ("saveAs");
				
						}
				}
		}
		
		public Texture2D RetriveTexture(string savedImageName){
				string info = PlayerPrefs.GetString (savedImageName);
				// Width and height are stored under the same name with _w and _h suffixes;
				// LoadImage then resizes the texture to the decoded image's own size.
				int w = PlayerPrefs.GetInt (savedImageName + "_w");
				int h = PlayerPrefs.GetInt (savedImageName + "_h");

				byte[] data = Convert.FromBase64String (info);
				Texture2D tex = new Texture2D (w, h);
				tex.LoadImage (data);
				GetComponent<Renderer>().material.mainTexture=tex;
				return tex;
		}


}
