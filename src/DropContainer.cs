/*
 * Runs one multi-step level as an ordered recipe. For each step, dropItem holds the item that must
 * be dropped here, or None for a step that is finished by clicking. index is the current step:
 * each matching drop or click plays actionSounds[index], swaps the sprite and advances. Finishing
 * the last step shows the reset button and allows colour choice, and ResetLevel rewinds to step
 * zero.
 */
using UnityEngine;

public class DropContainer : MonoBehaviour {

	public Sprite[] bpSprites;//0 clean nail, 1 white paint, 2,3 top coat
	public Items[] dropItem;
	public AudioClip[] actionSounds;
	public int index =0;
	public UIPlayTween[] tweenScripts;
	public GameObject[] enableGameObjects;
	public AudioClip dropSound;
	public bool disableColliderAfterAction = false;
	public bool disableObjectAfterAction = false;
	private UI2DSprite sprite;

	public Sprite redSprite;
	public Sprite pinkSprite;
	public Sprite greenSprite;
	public Sprite blueSprite;
	public Sprite blackSprite;
	// Use this for initialization
	void Start () {
		sprite = GetComponent<UI2DSprite>();
		sprite.sprite2D = bpSprites[0];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// A wrong item, an object without DroppableItem, or a drop during a click step leaves index
	/// unchanged. bpSprites needs dropItem.Length+1 entries: with dropItem {Item1, None}, dropping
	/// Item1 shows bpSprites[1] and sets index to 1, and the click then shows bpSprites[2].
	/// </summary>
	void OnDrop(GameObject go) {
		if (index >= dropItem.Length) return;
		DroppableItem item = go.GetComponent<DroppableItem>();
		if (item!=null) {
			if (dropItem[index] != Items.None) {
				if (item.item == dropItem[index]) {
						sprite.sprite2D = bpSprites[index+1];
						StarAudioPlayer.Instance.PlaySound(actionSounds[index].name);

						// This is checked before the increment, so index still holds the last
						// step's position; OnClick tests after incrementing instead.
						if (index == dropItem.Length-1) {
							//Win
						if(disableColliderAfterAction) collider.enabled = false;
						if(disableObjectAfterAction) gameObject.SetActive(false);
						StarGame.Instance.resetButton.SetActive(true);
						StarGame.Instance.canShowColors = true;
						}
						index++;
				}
			}
		}
	}
	void OnClick() {
		if (index >= dropItem.Length) return;
		if (dropItem[index] == Items.None) {
			//play other sound
			StarAudioPlayer.Instance.PlaySound(actionSounds[index].name);
			index++;
			sprite.sprite2D = bpSprites[index];
			// Last step, the same win as a drop.
			if (index == dropItem.Length) {
				if(disableColliderAfterAction) collider.enabled = false;
				if(disableObjectAfterAction) gameObject.SetActive(false);
				StarGame.Instance.resetButton.SetActive(true);
				StarGame.Instance.canShowColors = true;
			}
		}
	}
	//Reset level from startup pose
	public void ResetLevel(){
		// Re-enabled because the last step may have turned the collider or the object off.
		collider.enabled = true;
		gameObject.SetActive(true);
		index = 0;
		sprite.sprite2D = bpSprites[0];
		StarGame.Instance.resetButton.SetActive(false);
		StarGame.Instance.NailsColors.SetActive(false);
		StarGame.Instance.canShowColors = false;
	}
	private void PlayTween() {
		if (tweenScripts.Length > 0) {
			foreach (UIPlayTween tween in tweenScripts) {
				tween.Play(true);
			}
		}
	}
	/// <summary>
	/// The colour setters only replace the current sprite; step progress is unchanged.
	/// </summary>
	public void SetRedColor() {
		sprite.sprite2D  = redSprite;
	}
	public void SetGreenColor() {
		sprite.sprite2D  = greenSprite;
	}
	public void SetBlueColor() {
		sprite.sprite2D  = blueSprite;
	}
	public void SetPinkColor() {
		sprite.sprite2D  = pinkSprite;
	}
	public void SetBlackColor() {
		sprite.sprite2D  = blackSprite;
	}
}
