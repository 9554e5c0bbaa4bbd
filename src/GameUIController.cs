/*
 * Controls the x-ray sequence and the level reset. Start captures the first level's DropContainer
 * through LoadLevel. OpenXRay shows the board once canShowColors is set. A first ToggleStartXray
 * starts a timed x-ray that Update ends through StopXray, and a later toggle hides the board.
 * ResetGame clears these flags and rewinds the current level.
 */
using UnityEngine;

public class GameUIController : MonoBehaviour {

	public static GameUIController Instance;
	public GameObject[] levels;
	public GameObject[] hurtButtons;
	public UI2DSprite patientSprite;
	public UI2DSprite xrayBoardSprite;
	public GameObject patient;
	public GameObject xrayBoard;
	public GameObject xray;
	public GameObject bed;
	public GameObject winMenu;
	public float xrayTime = 2f;
	public AudioClip xraySound;
	public AudioClip winSound;

	private float xrayTimeTmp;
	public bool xrayStart = false;
	public bool xrayDone = false;
	public int currentIndex = 0;
	StarGame gc;
	private DropContainer currentDC;

	public bool canShowColors = false;
	// Use this for initialization
	void Awake () {
		Instance = this;
	}
	void Start () {
		gc = StarGame.Instance;
		LoadLevel();
	}
	
	// Update is called once per frame
	void Update () {
		xrayTimer();
	}

	public void OpenXRay() {
		if (canShowColors) {
			xrayBoard.SetActive(true);
		}
	}
	/// <summary>
	/// The board's collider stays off while the x-ray runs, so it can't be toggled again until
	/// StopXray turns it back on.
	/// </summary>
	public void ToggleStartXray() {
		if (!xrayDone) {
			xrayBoard.collider.enabled = false;
			xrayStart = true;
			xray.SetActive(true);
			StarAudioPlayer.Instance.PlaySound(xraySound.name);
		}
		else if(xrayDone) {
			xrayBoard.SetActive(false);
		}
	}

	public void StopXray() {
		xrayStart = false;
		xrayDone = true;
		xray.SetActive(false);
		xrayBoard.collider.enabled = true;
	}


	/// <summary>
	/// Adds up frame time: with xrayTime at 2 and 60 frames per second, StopXray fires after about
	/// 120 frames.
	/// </summary>
	private void xrayTimer() {
		if (xrayStart) {
			xrayTimeTmp += Time.deltaTime;
			if (xrayTimeTmp >= xrayTime) {
				xrayTimeTmp = 0;
				StopXray();
			}
		}
	}
	public void ResetGame() {
		xrayStart = false;
		xrayDone = false;
		CloseLevel();
		currentIndex = 0;
		canShowColors = false;
		xrayBoard.SetActive(false);
		winMenu.SetActive(false);
		StarAudioPlayer.Instance.PlaySound(winSound.name);
	}

	public void LoadLevel() {
		levels[currentIndex].SetActive(true);
		currentDC = levels[currentIndex].GetComponent<DropContainer>();
	}
	public void CloseLevel() {
		currentDC.ResetLevel();
	}

	public void ShowWinMenu() {
		canShowColors = true;
		winMenu.SetActive(true);
	}
}
