// Stand-in for the NGUI interface library: only the members the game's scripts call. It draws
// nothing: what a widget would show is a printed line.
using UnityEngine;

public class UI2DSprite : MonoBehaviour {
	private Sprite shown;

	public Sprite sprite2D {
		get { return shown; }
		set { shown = value; Debug.Log(name + " shows " + value?.name); }
	}
}

public class UIPlayTween : MonoBehaviour {
	public void Play(bool forward) {
		Debug.Log(name + " tween plays " + (forward ? "forward" : "in reverse"));
	}
}

public class UIDragDropItem : MonoBehaviour {
	// NGUI's base puts the item back in its grid or table; there is none here.
	protected virtual void OnDragDropRelease(GameObject surface) { }
}

public static class NGUITools {
	public static void Destroy(Object obj) {
		Object.Destroy(obj);
	}
}
