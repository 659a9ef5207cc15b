/*
 * Runs the ice cream machine step on timers: after a 1 s delay the cover slides in, then the
 * flavour sprite flips back and forth, turns from liquid to ice after 10 s, and 10 s later the
 * cover slides away and the next button appears. Steps are linked by iTween completion callbacks
 * named as strings and by coroutines.
 */
using UnityEngine;
using System.Collections;

public class FlavourPouring : MonoBehaviour {
	AudioSource thisAudio;
	public GameObject[] items;
	int count;
	bool isCollide;
	int cuttingLoop;
	int cuttingCount = 11;
	int cornDropCount;
	int cornCount;
	public GameObject cornWithPeaces;
	Vector3 updatePos;
	int CornTurnNo ;
	void Awake()
	{
	}
	// Use this for initialization
	void Start () {
		thisAudio = GetComponent <AudioSource>();
		// Sprite names come from selectedFlavour; for example, 2 gives liquid2 here and ice2
		// later.
		GameObject.Find ("icecream").GetComponent<tk2dSprite>().SetSprite("liquid" +GameManager.Instance.selectedFlavour);
		// The cover waits 1 s, moves for 1 s, then iTween calls StartMixing on this object.
		iTween.MoveTo(GameObject.Find("machineCover"),iTween.Hash("x",0.02f,"time",1,"islocal",true,"delay",1,"easeType",iTween.EaseType.linear,"onComplete","StartMixing","oncompletetarget",transform.gameObject));
	}
	// Update is called once per frame
	void Update () {
	}
	void StartMixing()
	{
		GameObject.Find ("stovesound").GetComponent<AudioSource>().Play();
		StartCoroutine (rotateFlavor());
		StartCoroutine (changeFlavor());
	}
	IEnumerator rotateFlavor()
	{
		GameObject.Find("icecream").transform.localScale = new Vector3(-1.6f,1.6f,1);
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("icecream").transform.localScale = new Vector3(1.6f,1.6f,1);
		yield return new WaitForSeconds(0.4f);
		// Restarts itself, so the flip repeats every 0.8 s until StopAllCoroutines.
		StartCoroutine (rotateFlavor());
	}
	IEnumerator changeFlavor()
	{
		yield return new WaitForSeconds (10);
		GameObject.Find ("icecream").GetComponent<tk2dSprite>().SetSprite("ice" + GameManager.Instance.selectedFlavour);
		yield return new WaitForSeconds (10);
			iTween.MoveTo(GameObject.Find("machineCover"),iTween.Hash("x",7.65f,"time",1,"islocal",true,"delay",1,"easeType",iTween.EaseType.linear,"onComplete","showDialogue","oncompletetarget",transform.gameObject));
			// Ends the endless rotateFlavor loop; the cover tween keeps going, since iTween runs
			// it as a component on the cover, not as a coroutine here.
			StopAllCoroutines ();

	}
	void showDialogue()
	{
		GameObject.Find ("stovesound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Completion Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",2.31f,"time",2,"islocal",true,"easeType",iTween.EaseType.spring,"onComplete","","oncompletetarget",transform.gameObject));
	}
	public void nextBtn()
	{
		// The AppLovin ad is skipped when UNLOCK_REMOVEADS is true; either way build index 5 loads
		// next.
		if(!PlayerPrefsX.GetBool("UNLOCK_REMOVEADS"))
		{
			adsManager.Instance.showAppLovin();
		}
		Application.LoadLevel (5);
	}
	public void backBtn()
	{
		Application.LoadLevel (3);
	}
}
