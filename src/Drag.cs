/*
 * Lets the player drag a kitchen item with the mouse and drives the cooking step tied to that
 * item. OnMouseDown records the start position and a cursor offset, raises the draw order and
 * swaps some sprites by object name. OnMouseDrag moves the item each frame, keeps some items on a
 * fixed strip and calls a progress method for them. OnMouseUp snaps the item back and undoes the
 * press changes. The progress methods share one float, value, which grows by a fixed step per call
 * and picks sprites, tints and hidden objects by range, then runs finishing actions guarded by
 * bool flags; some chain further steps through iTween completion callbacks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, and the Tool
/// branch also reads this BoxCollider's bounds.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {

	/// <summary>
	/// Start position of the press; OnMouseUp moves the item back here, so every drag ends where it
	/// began.
	/// </summary>
	private Vector3 initialPos;
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between item and cursor at press time, added back while dragging so the item
	/// keeps its grip point instead of jumping to sit under the cursor.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Latches that let finishing actions run once. isBowlDone is shared by the chocolate chip,
	/// veg/chicken and dough methods, isBlenderDone by startMixingBoilingEnd and startMixing, and
	/// isTool by the pan and burner methods, so the first to finish on this component blocks the
	/// others' guarded blocks.
	/// </summary>
	bool isTool,isMashroomtool,isWhisker,isBowlDone,isBlenderDone;
	int initialSortingOrder;
	bool isMain;
	/// <summary>
	/// Progress counter shared by every startMixing method and doughMaking; nothing in this class
	/// resets it, so progress carries over between any steps one component drives.
	/// </summary>
	float value;
	/// <summary>
	/// True while rotateFlavor runs, so OnMouseDrag never starts a second flip before the first
	/// ends.
	/// </summary>
	bool isRotate;


	/// <summary>
	/// Each event is null-checked before raising, because an event with no subscribers is null.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	private Vector3 curScreenPoint;

	void OnMouseDown()
	{
		initialPos.x = transform.position.x;
		initialPos.y = transform.position.y;
		initialPos.z = transform.position.z;

		// The cursor is mapped to world space at depth screenPoint.z, which nothing in this class
		// assigns, so it stays 0. Example: item at (5,1,0) and cursor mapping to (4,0,0) give
		// offset (1,1,0).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (ActionDownEvent != null)
			ActionDownEvent();

		// The sorting order is saved in initialSortingOrder before being raised to 350 so the
		// dragged object draws above the scene. OnMouseUp restores it.
		initialSortingOrder = this.gameObject.GetComponent<MeshRenderer>().sortingOrder;
		this.gameObject.GetComponent<MeshRenderer>().sortingOrder = 350;
		// These tests hold only when this object is the one GameObject.Find returns for that name;
		// Find skips inactive objects and returns null when nothing matches, and the branch is
		// then skipped.
		if (this.gameObject == GameObject.Find ("DumplingPieace")) {
			GameObject.Find ("DumplingPieace").GetComponent<MeshRenderer>().enabled = true;
		}
		if(this.gameObject == GameObject.Find("Scene2Item1"))
		{
			GameObject.Find("Scene2Item1").GetComponent<tk2dSprite> ().SetSprite ("knives_03");
		}
		if(this.gameObject == GameObject.Find("item7"))
		{
			// item7 replaces the raised order of 350 with 40 here; OnMouseDrag then sets it to
			// 1250.
			this.gameObject.GetComponent<MeshRenderer> ().sortingOrder = 40;
		}
		if(this.gameObject == GameObject.Find("Item2"))
		{
			GameObject.Find ("Item2").GetComponent<tk2dSprite> ().SetSprite ("sugar_03");
		}
		if(this.gameObject == GameObject.Find("Item3"))
		{
			GameObject.Find ("Item3").GetComponent<tk2dSprite> ().SetSprite ("bakingpowder_06");
		}
		if(this.gameObject == GameObject.Find("Item6"))
		{
			GameObject.Find ("Item6").GetComponent<tk2dSprite> ().SetSprite ("salt_06");
		}
		//Scene2Item1
	if(this.gameObject == GameObject.Find("Scene2Item1"))
		{
			iTween.Pause(this.gameObject);
			this.gameObject.transform.rotation =  Quaternion.identity;
		}
		iTween.Pause (this.gameObject);
	}

	// Update is called once per frame
	void Update () 
	{

	}
	void OnMouseDrag()
	{
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// New position is the cursor in world space plus the press-time offset.
		Vector3 curPositionto = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position =  curPositionto;
		Debug.Log ("inside draggg");
		if(this.gameObject == GameObject.Find("Item333"))
		{
			// Item333 is held to x 10.9 to 12.5 at y 1.3, so it slides along a horizontal strip;
			// each drag frame adds 0.01 to blender progress.
			curPositionto. x = Mathf.Clamp(curPositionto.x, 10.9f, 12.5f);
			curPositionto. y = Mathf.Clamp(curPositionto.y, 1.3f, 1.3f);
			transform.position =  curPositionto;
			startMixing(GameObject.Find("bowlItem5"),0.01f);
			if(!isRotate)
			{
				StartCoroutine (rotateFlavor ());
			}
		}
		if(this.gameObject == GameObject.Find("item7"))
		{
			curPositionto. x = Mathf.Clamp(curPositionto.x, 12f, 14.6f);
			curPositionto. y = Mathf.Clamp(curPositionto.y, 1.052308f, 1.052308f);
			transform.position =  curPositionto;
			this.gameObject.GetComponent<MeshRenderer>().sortingOrder = 1250;

			// Each drag frame adds 0.007, so from value 0 about 286 frames take it past 2 and
			// finish the step.
			startMixingChocolateChip(GameObject.Find("bowlitem4 (1)"),0.007f);
		}
		if(this.gameObject == GameObject.Find("ItemSc212"))
		{
			curPositionto. x = Mathf.Clamp(curPositionto.x, 12f, 13.6f);
			curPositionto. y = Mathf.Clamp(curPositionto.y, -1.22308f, -1.252308f);
			transform.position =  curPositionto;
			this.gameObject.GetComponent<MeshRenderer>().sortingOrder = 1250;
			startMixingFuncVegnChicken(GameObject.Find("bowlitem9"),0.007f);
		}
		//Tool
		if(this.gameObject == GameObject.Find("Tool"))
		{
			// Dough advances only on frames where the Tool's collider box overlaps Dough1's.
			if (GameObject.Find ("Tool").GetComponent<BoxCollider> ().bounds.Intersects (GameObject.Find ("Dough1").GetComponent<BoxCollider> ().bounds)) 
			{
				doughMaking(GameObject.Find("Dough1"),0.01f);
				Debug.Log ("inside 5");
			}
		}
		else
		{
			// Every item except Tool gets its position set again from curPositionto, which is
			// already limited for the strip-bound items.
			transform.position =  curPositionto;
			Debug.Log ("inside 6");
		}
		if (ActionMoveEvent != null)
			ActionMoveEvent();
	}

	void OnMouseUp()
	{
		// Release undoes the press: start position, saved draw order and paused tweens are
		// restored.
		transform.position = initialPos;
		this.gameObject.GetComponent<MeshRenderer>().sortingOrder = initialSortingOrder;
		iTween.Resume(this.gameObject);
		if (ActionUpEvent != null)
			ActionUpEvent();
		if (this.gameObject == GameObject.Find ("DumplingPieace")) {
			GameObject.Find ("DumplingPieace").GetComponent<MeshRenderer>().enabled = false;
		}
		if(this.gameObject == GameObject.Find("Scene2Item1"))
		{
			iTween.Resume (this.gameObject);
		}
		if(this.gameObject == GameObject.Find("Item2"))
		{
			GameObject.Find ("Item2").GetComponent<tk2dSprite> ().SetSprite ("sugar_06");
		}
		if(this.gameObject == GameObject.Find("Item3"))
		{
			GameObject.Find ("Item3").GetComponent<tk2dSprite> ().SetSprite ("bakingpowder_10");
		}
		if(this.gameObject == GameObject.Find("Item6"))
		{
			GameObject.Find ("Item6").GetComponent<tk2dSprite> ().SetSprite ("salt_03");
		}
		if(this.gameObject == GameObject.Find("Scene2Item1"))
		{
			GameObject.Find ("Scene2Item1").GetComponent<tk2dSprite> ().SetSprite ("knives_06");
		}
	}
	/// <summary>
	/// ///boiling
	/// </summary>
	/// <param name="inc">Inc.</param>
	void startMixingBoiling(GameObject obj,float inc)
	{
}
	/// <summary>
	/// ///boiling end
	/// </summary>
	/// <param name="inc">Inc.</param>
	void startMixingBoilingEnd(GameObject obj,float inc)
	{
		// Each call adds inc until value passes 1.7, and the sprite's alpha follows value. While
		// value is between 0.5 and 1.1, bowlItem0 to bowlItem5 are hidden and the sprite is set
		// again on every call in that range.
		if (value <= 1.7f) {
			value += inc;
			obj.GetComponent<tk2dSprite>().color = new Color(1,1,1, value);
			if (value < 1.1f && value >0.5f) {
				for (int a = 0; a <= 5; a++) {
					GameObject.Find ("bowlItem" + a).GetComponent<MeshRenderer> ().enabled = false;
				}
				obj.GetComponent<tk2dSprite> ().SetSprite ("cooking (7)");
			}
		
		} 
		else {
			// Past 1.7 the latch lets the Item71 slide and the updatet message to Scene1 happen
			// once.
			if(!isBlenderDone)
			{
			Debug.Log ("inside spoon");
			isBlenderDone =true;
				iTween.MoveTo(GameObject.Find("Item71"),iTween.Hash("x",-3.55f,"islocal",true));
				GameObject.Find ("Scene1").SendMessage ("updatet");
			}
		}
	}
	//pan
	void startMixingPan(GameObject obj,float inc)
	{
		// Two sprite stages: between 0.5 and 1.1 bowlItem8 and bowlItem9 are hidden and cooking
		// (9) shows; between 1.6 and 2.5 cooking (10) shows.
		if (value <= 2.5f) {
			value += inc;
			if (value < 1.1f && value >0.5f) {
				GameObject.Find ("bowlItem9").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find ("bowlItem8").GetComponent<MeshRenderer> ().enabled = false;
				obj.GetComponent<tk2dSprite> ().SetSprite ("cooking (9)");
			}
			if (value < 2.5f && value >1.6f) {
				obj.GetComponent<tk2dSprite> ().SetSprite ("cooking (10)");
			}
		}
		else {
			if(!isTool)
			{
				Debug.Log ("inside spoon");
				isTool = true;
				iTween.MoveTo(GameObject.Find("Item33 (2)"),iTween.Hash("x",-4.98f,"islocal",true));
				GameObject.Find("onBtn").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("toolsBG").SetActive(false);
				GameObject.Find ("ButtonsText").transform.GetChild (1).GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find ("ButtonsText").transform.GetChild (0).GetComponent<MeshRenderer> ().enabled = true;
			}
			// These two lines sit outside the isTool latch, so they run on every call after value
			// passes 2.5.
			GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next").GetComponent<MeshRenderer> ().enabled = true;
		}
	
	}
	/// <summary>
	/// ////burner
	/// </summary>
	/// <param name="inc">Inc.</param>
	void startMixingBurner(GameObject obj,float inc)
	{
		if (value <= 2.5f) {
			value += inc;
			// Alpha follows value; the sprite switches to cooking (1) only on calls where value
			// lies between 0.9 and 1.0.
			obj.GetComponent<tk2dSprite>().color = new Color(1,1,1, value);
			if (value < 1.0f && value >0.9f) {
				obj.GetComponent<tk2dSprite> ().SetSprite ("cooking (1)");
			}
		
		} 
		else
		{
			if(!isTool)
			{
				isTool = true;
				iTween.MoveTo(GameObject.Find("Item33"),iTween.Hash("x",-4.98f,"islocal",true));
				GameObject.Find ("Scene1").SendMessage ("updatet");
			}
		}
}
	//Mashroom
	void startMixingMashroom(GameObject obj,float inc)
	{
		// Alpha moves in steps rather than following value: 0.4 between 0.2 and 1, 0.7 between 1
		// and 1.5, 1 between 1.5 and 1.9.
		if (value <= 2f) {
			value += inc;
			if (value < 1 && value >0.2f) {
				obj.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.4f);
				obj.GetComponent<tk2dSprite> ().SetSprite ("cook2_03");
			}
			if (value < 1.5f && value >1f) {
				obj.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
			}
			if (value < 1.9f && value >1.5f) {
				obj.GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
			}
		} 
		else {
			if(!isMashroomtool)
			{
				isMashroomtool = true;
			
				GameObject.Find ("burnerOn").GetComponent<MeshRenderer> ().enabled =  false;
				// Starts a chain: the bowl slides to x 7.58 over 2 s, then changeTexturenComeBack
				// slides it back and calls enableBurner. iTween calls these by name on this
				// object, so renaming them breaks the chain.
				iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",7.58f,"islocal",true,"time",2,"easeType",iTween.EaseType.linear,"onComplete","changeTexturenComeBack","oncompletetarget",transform.gameObject));
				GameObject.Find ("Item16").GetComponent<MeshRenderer> ().enabled =  false;
			}
		}

	}
	void changeTexturenComeBack()
	{
		GameObject.Find ("bowlItem3").GetComponent<MeshRenderer> ().enabled = false;
		iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",1.376944f,"islocal",true,"time",2,"easeType",iTween.EaseType.linear,"onComplete","enableBurner","oncompletetarget",transform.gameObject));

	}
	void enableBurner()
	{
		GameObject.Find ("burnerOn").GetComponent<MeshRenderer> ().enabled =  true;
		// Three 2 s linear slides start together, and Scene1 gets updateNext at once, without
		// waiting for them.
		iTween.MoveTo(GameObject.Find("Bg2 (2)"),iTween.Hash("x",4.650667f,"islocal",true,"time",2,"easeType",iTween.EaseType.linear,"onComplete","","oncompletetarget",transform.gameObject));
		iTween.MoveTo(GameObject.Find("Item7"),iTween.Hash("x",-1.097042f,"islocal",true,"time",2,"easeType",iTween.EaseType.linear,"onComplete","","oncompletetarget",transform.gameObject));
		iTween.MoveTo(GameObject.Find("Item8"),iTween.Hash("x",2.566892f,"islocal",true,"time",2,"easeType",iTween.EaseType.linear,"onComplete","","oncompletetarget",transform.gameObject));
		GameObject.Find("Scene1").SendMessage ("updateNext");
	}
	///Whisker
	void startMixingWhisker(GameObject obj,float inc)
	{
		if (value <= 2f) {
			value += inc;
			// Same stages as the mushroom step, but the sprite is also made visible and bowlItem7
			// is made fully transparent.
			if (value < 1 && value >0.2f) {
				obj.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.4f);
				obj.GetComponent<tk2dSprite> ().SetSprite ("cook3_03");
				obj.GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find ("bowlItem7").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			}
			if (value < 1.5f && value >1f) {
				obj.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
			}
			if (value < 1.9f && value >1.5f) {
				obj.GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
			}
		} 
		else {

			if(!isWhisker)
			{isWhisker = true;
			GameObject.Find ("Item91").GetComponent<MeshRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("Item10"),iTween.Hash("x",-1.158278f,"islocal",true,"time",2,"easeType",iTween.EaseType.linear,"onComplete","","oncompletetarget",transform.gameObject));
			iTween.MoveTo(GameObject.Find("Item11"),iTween.Hash("x",0.09723854f,"islocal",true,"time",2,"easeType",iTween.EaseType.linear,"onComplete","","oncompletetarget",transform.gameObject));
			// The 0.1 s tween of Bg2 (2) works as a short delay before enableNextTools tells
			// Scene1 to advance.
			iTween.MoveTo(GameObject.Find("Bg2 (2)"),iTween.Hash("x",-4.650667f,"islocal",true,"time",0.1f,"easeType",iTween.EaseType.linear,"onComplete","enableNextTools","oncompletetarget",transform.gameObject));
			}
		}

	}
	//ChocolateChip
	void startMixingChocolateChip(GameObject obj,float inc)
	{
		if (value <= 2f) {
			value += inc;
			// Alpha follows value; bowlitem0 is hidden on calls where value lies between 1.5 and
			// 1.9.
			obj.GetComponent<tk2dSprite>().color = new Color(1,1,1, value);
			if (value <  1.9f && value >1.5f) {
				GameObject.Find ("bowlitem0").GetComponent<MeshRenderer> ().enabled = false;
			}

		} 
		else {

			if(!isBowlDone)
			{
				isBowlDone = true;
				GameObject.Find("item7").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("next").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find ("Game").SendMessage ("emitSpark");
			}
		}

	}
	//VegChicken
	void startMixingFuncVegnChicken(GameObject obj,float inc)
	{
		if (value <= 2f) {
			value += inc;
			obj.GetComponent<tk2dSprite>().color = new Color(1,1,1, value);
			// Between 1.1 and 1.5 bowlitem0 to bowlitem8 are hidden and the first mixed sprite
			// shows; between 1.5 and 2 the second. SelectedDumpling 1 picks the vegetable sprites,
			// any other value the chicken ones.
			if (value <  1.5f && value >1.1f) {
				for (int a = 0; a <= 8; a++) {
					GameObject.Find ("bowlitem" + a).GetComponent<MeshRenderer> ().enabled = false;
				}
				if (GameManager.Instance.SelectedDumpling == 1) {
					obj.GetComponent<tk2dSprite> ().SetSprite ("mixedvegi1_03");
				} else {
					obj.GetComponent<tk2dSprite> ().SetSprite ("mixedchick1_03");
				}
		
			} else if (value < 2f && value > 1.5f) {
				if (GameManager.Instance.SelectedDumpling == 1) {
					obj.GetComponent<tk2dSprite> ().SetSprite ("mixedvegi2_03");
				} else {
					obj.GetComponent<tk2dSprite> ().SetSprite ("mixedchick2_03");
				}
			}
		} 
		else {

			if(!isBowlDone)
			{
				isBowlDone = true;
				GameObject.Find("ItemSc212").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("next").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find ("Game").SendMessage ("emitSpark");
			}
		}

	}
	void enableNextTools()
	{
		GameObject.Find ("Scene1").SendMessage ("updateNext");
	}
	void doughMaking(GameObject obj,float inc)
	{
		// At 0.01 per overlapping frame, value passes 3.1 after about 311 frames. Sprite stages:
		// 0.9 to 1.5 dough2, 1.7 to 2 dough3 with Flour hidden, 2.7 to 3 dough4.
		if (value <= 3.1f) {
			value += inc;
			Debug.Log ("value" + value);
			obj.GetComponent<tk2dSprite>().color = new Color(1,1,1, value);
			if (value < 1.5f && value >0.9f) {
				obj.GetComponent<tk2dSprite> ().SetSprite ("dough2_sc2_02");
			} 
			else if (value < 2f && value >1.7f) {
				obj.GetComponent<tk2dSprite> ().SetSprite ("dough3_sc2_02");
				GameObject.Find("Flour").GetComponent<MeshRenderer>().enabled = false;
			}
			else if (value < 3f && value >2.7f) {
				obj.GetComponent<tk2dSprite> ().SetSprite ("dough4_sc2_02");
			}	
		} 
		else {

			if (!isBowlDone) {
				isBowlDone = true;
				// The tool is hidden by zero alpha, so its collider and renderer stay enabled.
				GameObject.Find ("Tool").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
				GameObject.Find ("Sc3next").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Sc3next").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find ("SPARKLE (2)").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Burst (6)").GetComponent<ParticleSystem> ().Play ();
			}

		}
	}

void startMixing(GameObject obj,float inc)
	{
		if (value <= 2.5f) {
			value += inc;
			obj.GetComponent<tk2dSprite>().color = new Color(1,1,1, value);
			// Between 1.6 and 2.5 bowlItem0 to bowlItem4 are hidden; the blend sound is started
			// only when not already playing, so it is not restarted each frame.
			if (value < 2.5f && value >1.6f) {
				for (int a = 0; a <= 4; a++) {
					GameObject.Find ("bowlItem" + a).GetComponent<MeshRenderer> ().enabled = false;
				}
			}
			if (!GameObject.Find ("blend_new").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("blend_new").GetComponent<AudioSource> ().Play ();
			}
		} else {
			// Runs on every call after value passes 2.5; only the block under isBlenderDone runs
			// once.
			GameObject.Find ("Item333").GetComponent<tk2dSprite>().color =new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("y",-1.39f,"islocal",true));
				
			if (!isBlenderDone)
				{
					isBlenderDone = true;
					iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",2.31f,"time",2,"islocal",true,"easeType",iTween.EaseType.spring,"onComplete","","oncompletetarget",transform.gameObject));
					GameObject.Find ("text").GetComponent<tk2dSprite>().SetSprite("text5");
					GameObject.Find ("Game").SendMessage ("callDialogue");
					GameObject.Find ("Completion Sound").GetComponent<AudioSource>().Play();
				}
		
		}

	}

void startMixingFinalFlavour(GameObject obj,float inc)
	{
		if (value <= 2.5f) {
			value += inc;
			obj.GetComponent<tk2dSprite>().color = new Color(1,1,1, value);
				// bowlItem4 is hidden on every call below 2.5; the else block has no latch, so it
				// repeats on every call after that.
				GameObject.Find ("bowlItem" + 4).GetComponent<MeshRenderer> ().enabled = false;
		} else {
			GameObject.Find("WaterJug (2)").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("next").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("next").GetComponent<MeshRenderer> ().enabled = true;
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",2.680884f,"time",3,"islocal",true,"easeType",iTween.EaseType.easeInOutBounce,"onComplete","","oncompletetarget",transform.gameObject));
		}

	}
	/// <summary>
	/// Flips bowlItem5 by a negative x scale for 0.4 s, then restores it; the 0.1 s wait before
	/// clearing isRotate spaces out the next flip.
	/// </summary>
	IEnumerator rotateFlavor()
	{isRotate = true;
		GameObject.Find("bowlItem5").transform.localScale = new Vector3(-1,1,1);
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("bowlItem5").transform.localScale = new Vector3(1,1,1);
		yield return new WaitForSeconds(0.1f);
		isRotate = false;
	}

}
