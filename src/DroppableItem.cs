/*
 * Releasing over a surface destroys the item, except Item2, which is destroyed only over a surface
 * named Lock.
 */
using UnityEngine;

public class DroppableItem : UIDragDropItem {

	public Items item;
	
	protected override void OnDragDropRelease(GameObject surface) {
		if(surface!=null) {
			if(!((item == Items.Item2)&&(surface.name!="Lock"))) NGUITools.Destroy(this.gameObject);
		}
		
		base.OnDragDropRelease(surface);
	}
	
}
