/*
 * Scene-wide singleton that holds shared UI objects. Awake publishes Instance and keeps the screen
 * awake, Start opens help first, and CloseHelp switches to the game view.
 */
using UnityEngine;

public class StarGame : MonoBehaviour {

	public static StarGame Instance;
	private GameSettings gameSettings;
	public GameObject gameContainer;
	public GameObject helpContainer;
	public GameObject resetButton;
	public GameObject NailsColors;
	public bool canShowColors = false;
	public bool gameStart = false;

	void Awake () {
		Instance = this;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	// Use this for initialization
	void Start () {
		gameSettings = GameSettings.Instance;
		OpenHelp();
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// DropContainer sets canShowColors when its last step completes, and ResetLevel clears it.
	/// </summary>
	public void ShowNailsColor() {
		if (canShowColors) {
			NailsColors.SetActive(true);
		}
	}

	public void OpenHelp() {
		gameContainer.SetActive(false);
		helpContainer.SetActive(true);
	}

	public void CloseHelp() {
		gameContainer.SetActive(true);
		helpContainer.SetActive(false);
	}
}
