/*
 * Opens the configured address through Application.OpenURL when its object receives a click.
 */
using UnityEngine;

public class StarOpenUrl : MonoBehaviour {

	public string andoidURL;

	void Awake () {
	
	}

	void OnClick () {
		Application.OpenURL(andoidURL);
	}
}
