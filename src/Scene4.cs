/*
 * Runs the last scene of a food-decorating game. The player opens one of three item panels (side
 * order, chopsticks, sauce), picks an item that appears on the plate as a tk2d sprite, and then
 * presses next to start eating, where each click on RECT leaves a bite mask. Panels are locked
 * until an ad callback stores 10 under PlayerPrefs keys "btn1" to "btn3". dialgueCategory is the
 * shared state: btnSelectionnnnn sets it, and onItemsPresss and Update read it to build sprite
 * names. A baking sequence is chained through iTween onComplete callbacks and countBaking.
 * Screenshots are started here, and Update polls for the written file before re-enabling capture.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Needs an AudioSource on the same GameObject; Start fetches it into thisAudio, and most button
/// handlers play it as a click sound.
/// </summary>
public class Scene4 : MonoBehaviour
{
    AudioSource thisAudio;
    /// <summary>
    /// Prefix used to build sprite names. btnSelectionnnnn assigns "sideorder (", "chopsticks (" or
    /// "sauce"; it stays null until a panel is opened.
    /// </summary>
    string dialgueCategory;
    string sauceTypes = "circle";
    /// <summary>
    /// selectedItem is set by onItemsPresss. tempShape feeds the sprite name in changeOpacity, so
    /// its value 1 gives "shape11".
    /// </summary>
    int selectedItem = 1, tempSauce = 1, tempShape = 1;
    /// <summary>
    /// Alpha applied to PizzaShape. It starts at 0.5 and grows with every changeOpacity pass.
    /// </summary>
    float inc = 0.5f;
    string imageStr;
    /// <summary>
    /// Panel i from the button bar maps to dialgues[i - 1], so button 1 opens element 0.
    /// </summary>
    public GameObject [] dialgues;
    /// <summary>
    /// Number of finished bake round trips. takeBack raises it, and reversePanEfect and
    /// placeonTable use it to decide when baking ends.
    /// </summary>
    int countBaking;
    /// <summary>
    /// Set to 1 by nextBtn. Update allows bites only when this is 1 and startEating is true.
    /// </summary>
    int sceneno;
    /// <summary>
    /// Suffix for naming created topping objects. It is post-incremented, so the first one is
    /// "item1".
    /// </summary>
    int count = 1;
    bool isDialogueDisable;
    /// <summary>
    /// Selects which branch reversePanEfect runs: false means the pan is carrying the pizza in,
    /// true means it is taking it out.
    /// </summary>
    bool pizzaBakingStarted;
    bool isPizzaDone;
    bool isCheese;
    bool startEating;
    bool isCaptureStarted;
    float incc = 0.1f;
    public GameObject bakingBg;
    public GameObject scrollBar;
    public GameObject sideorder;
    public GameObject sideorderBtn;
    public GameObject fbbtn;
    public GameObject replaybtn;
    public GameObject screenshotBtn;
    public GameObject finalSceneEatBtn;
    /// <summary>
    /// Numbers the screenshot files, so the first capture is ScreenShot1.png.
    /// </summary>
    int picCount = 0;
    int tempFileCount = 0;
    /// <summary>
    /// Numbers the frame dump files written by capimage.
    /// </summary>
    int frameCount = 0;
    string folder = "frame dumps";
    bool isTongue;
    /// <summary>
    /// Current y scale of JuiceWater. licking lowers it by 0.1 per call, so it reaches zero after
    /// about ten calls.
    /// </summary>
    float juiceHeight=1;
    float valueLick = 1;
    int isLick = 1;
    int glassno = 1;
    bool islickingStart;
    /// <summary>
    /// Remembers which locked button was pressed while the ad plays, so that unlockItem knows which
    /// key to store.
    /// </summary>
    int tempSelection;
    public GameObject dummyRect;
    public GameObject[] masks;
	/// <summary>
	/// Order matters here: checklocks hides the lock icons of already unlocked panels before the
	/// interstitial ad is requested.
	/// </summary>
	void Start ()
    {
        GameManager.Instance.sceneNo = 6;
        Debug.Log("selected flavour scene4" + GameManager.Instance.selectedFlavour);
        thisAudio = GetComponent<AudioSource>();
        GameManager.Instance.Arrcount = 8;
        checklocks();
        adsManager.Instance.showAdmobIntertitial();
	}
	/// <summary>
	/// Coroutine that rotates Tongue, hides and stops lickingParticle one second later, and clears
	/// isTongue after a further second.
	/// </summary>
	private IEnumerator enable()
	{
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("Tongue"),iTween.Hash("z",1f,"easeType",iTween.EaseType.linear,"time",0.1f));
			GameObject.Find ("lickingParticle").GetComponent<ParticleSystemRenderer> ().enabled = false;
			GameObject.Find ("lickingParticle").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("Tongue"),iTween.Hash("z",1f,"easeType",iTween.EaseType.linear,"time",0.1f));
				isTongue = false;



	}
  
    // Update is called once per frame
    void Update()
    {
       
        // This polls for the file named by screenshot(), which the device writes under the
        // persistent data folder. When the file appears, the spinner stops and a new capture is
        // allowed.
        if (isCaptureStarted==true)
        {
            Debug.Log("pic updating");
            if (System.IO.File.Exists(Application.persistentDataPath + "/" + imageStr))
            {
                Handheld.StopActivityIndicator();
                Debug.Log("pic captured");
                isCaptureStarted = false;
            }
        }


        // && binds tighter than ||, so this reads as (touch began) or (mouse pressed). The inner
        // branch below still requires a mouse press.
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began || Input.GetMouseButtonDown(0))
        {
         
           


            // The ray is built from the mouse position and hits only the nearest 3D collider. Both
            // name checks below therefore test the same object.
            Ray theRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit theRayHit;
            if (Physics.Raycast(theRay, out theRayHit))
            {
                if (Input.GetMouseButtonDown(0))
                {
                  

                 

                   // Uses a substring match, so any hit object whose name contains "dummyRect"
                   // qualifies.
                   if (theRayHit.transform.name.Contains("dummyRect") )
                    {
                        if (dialgueCategory == "topping (")
                        {
                            // Builds a topping sprite at the click point, 150 units in front of
                            // the camera. It borrows the collection from the "wafer" object, so
                            // that object must exist. Example: selectedItem 2 gives the sprite
                            // "topping (2)".
                            GameObject newItem = new GameObject("item" + count++);
                            newItem.AddComponent<tk2dSprite>();
                            newItem.GetComponent<tk2dSprite>().Collection = GameObject.Find("wafer").GetComponent<tk2dSprite>().Collection;
                            newItem.GetComponent<tk2dSprite>().SetSprite(dialgueCategory + selectedItem + ")");
                            newItem.GetComponent<tk2dSprite>().SortingOrder = 14;
                            newItem.tag = "custom";
                            newItem.transform.localPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 150));
                        }
                    }
					// RECT's collider is enabled by nextBtn, so before that the ray cannot hit it.
					if (theRayHit.transform.name.Contains("RECT"))
					{
                        Debug.Log("insid scene4 burger");
						if (sceneno == 1 && startEating) 
						{
                            Debug.Log("insid rect masking burger");
							// Starts the eating sound only when it is not already playing, so
							// rapid clicks don't restart it.
							if(!(GameObject.Find ("eatSound").GetComponent<AudioSource> ().isPlaying)){
								GameObject.Find ("eatSound").GetComponent<AudioSource> ().Play ();
							}
                            // GameObject.Find returns only active objects, so the template "mask"
                            // must stay active. Each click leaves one more clone, which is how
                            // bites add up.
                            Instantiate(GameObject.Find("mask"), Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 5)), Quaternion.identity);
                            GameObject.Find("lickParticle").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("lickParticle").transform.localPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 5));
						}
					}


                   
                   
                }
            }
        }
    }
    

    /// <summary>
    /// Resets Arrcount to 0 and loads the scene at build index 4.
    /// </summary>
    public void backBtn()
    {
        GameManager.Instance.Arrcount = 0;
        thisAudio.Play();
        Application.LoadLevel(4);
    }
    /// <summary>
    /// Switches the scene to eating. ButtonsBar is looked up before it is deactivated, because Find
    /// cannot return an inactive object.
    /// </summary>
    public void nextBtn()
    {
        GameObject.Find("Burst (6)").GetComponent<ParticleSystem>().Play();
        thisAudio.Play();
        isDialogueDisable = false;
        sceneno = 1;
        startEating = true;
    
		GameObject.Find ("ButtonsBar").SetActive (false);
        GameObject.Find("RECT").GetComponent<BoxCollider>().enabled=true;
        iTween.MoveTo(GameObject.Find("FinalSceneBtns"), iTween.Hash("y", 0.23f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 1f));
        GameObject.Find("Completion Sound").GetComponent<AudioSource>().Play();
        adsManager.Instance.showAppLovin();

    }
    /// <summary>
    /// Handles a press on panel button i. PlayerPrefs.GetInt returns 0 for a missing key, so a
    /// panel that was never unlocked shows an ad, remembers i for unlockItem, and stops there.
    /// Otherwise the button bar slides up out of view and panel i slides in. Example: i = 2
    /// activates dialgues[1] and sets the category to "chopsticks (". An i outside 1 to 3 leaves
    /// the category unchanged.
    /// </summary>
    public void btnSelectionnnnn(int i)
    {
        thisAudio.Play();

        if (PlayerPrefs.GetInt("btn" + i) == 0)
        {
            adsManager.Instance.showAppLovin();
            tempSelection = i;
            return;
        }



        isDialogueDisable = false;
        iTween.MoveTo(GameObject.Find("ButtonsBar"), iTween.Hash("y", 20.68f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.1f));
        for (int j = 0; j < dialgues.Length; j++)
        {
            if (i == j + 1)
            {
                Debug.Log("inside if dialgues");
                dialgues[j].SetActive(true);
                iTween.MoveTo(dialgues[j], iTween.Hash("y", 0.23f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.4f, "onComplete", string.Empty, "oncompletetarget", gameObject));

            }
        }
        if (i == 1)
        {
            dialgueCategory = "sideorder (";


        }
        if (i == 2)
        {
            dialgueCategory = "chopsticks (";


        }
        if (i == 3)
        {
            dialgueCategory = "sauce";


        }

    }
    /// <summary>
    /// Applies item k from the open panel, then slides every panel down to y -6.64. Example:
    /// category "sideorder (" with k = 4 shows "sideorder (4)", and sauce with k = 2 shows
    /// "sauce2_03". If no panel has been opened, the category is null and no sprite changes.
    /// </summary>
    public void onItemsPresss(int k)
    {
        StartCoroutine(emitSpark());
        iTween.MoveTo(GameObject.Find("ButtonsBar"), iTween.Hash("y", 0.23f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.1f));
        // The chosen item number is kept in selectedItem for building the sprite name below.
        selectedItem = k;
        isDialogueDisable = true;
        if (dialgueCategory == "sideorder (")
        {

            GameObject.Find("Sideorder").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("Sideorder").GetComponent<tk2dSprite>().SetSprite(dialgueCategory + selectedItem + ")");
        }
        if (dialgueCategory == "chopsticks (")
        {

            GameObject.Find("Sticks").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("Sticks").GetComponent<tk2dSprite>().SetSprite(dialgueCategory + selectedItem + ")");
        }
        if (dialgueCategory == "sauce")
        {

            GameObject.Find("Sauce").GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("Sauce").GetComponent<tk2dSprite>().SetSprite(dialgueCategory + selectedItem + "_03");
        }
        for (int j = 0; j < dialgues.Length; j++)
        {
            iTween.MoveTo(dialgues[j], iTween.Hash("y", -6.64f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.4f, "onComplete", string.Empty, "oncompletetarget", gameObject));

        }
    }
    /// <summary>
    /// Deactivates every panel.
    /// </summary>
    void disableFunc()
    {
        for (int i = 0; i < dialgues.Length; i++)
        {
            dialgues[i].SetActive(false);
        }


    }
    /// <summary>
    /// Activates every panel.
    /// </summary>
    void enableFunc()
    {
        for (int i = 0; i < dialgues.Length; i++)
        {
            dialgues[i].SetActive(true);
        }
    }
    /// <summary>
    /// Retitles children 1 to 6 of sauceDialgue and skips child 0, so it needs at least seven
    /// children. Example: with sauceTypes "circle", child 3 gets "circlesauce (3)".
    /// </summary>
    void changeShapes()
    {
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("sauceDialgue").transform.GetChild(i).gameObject.GetComponent<tk2dSprite>().SetSprite(sauceTypes + "sauce (" + i + ")");
        }

    }
    /// <summary>
    /// Closes the panels without choosing an item, brings the button bar back, and re-enables the
    /// next and prev buttons.
    /// </summary>
    public void crossBtn()
    {
        thisAudio.Play();
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("prev").GetComponent<tk2dButton>().enabled = true;
        iTween.MoveTo(GameObject.Find("ButtonsBar"), iTween.Hash("y", 0.23f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.1f));
        isDialogueDisable = true;
        for (int j = 0; j < dialgues.Length; j++)
        {
            iTween.MoveTo(dialgues[j], iTween.Hash("y", -6.64f, "islocal", true, "easeType", iTween.EaseType.easeInOutBounce, "time", 0.4f, "onComplete", string.Empty, "oncompletetarget", gameObject));

        }
    }
    /// <summary>
    /// Pulses each child of each non-null panel one at a time, skipping child 0: the child grows by
    /// 0.1 and returns after 0.2 seconds, then the next child starts 0.2 seconds later.
    /// </summary>
    IEnumerator scaleUpEffect()
    {
        for (int i = 0; i < dialgues.Length; i++)
        {
       
            if (dialgues[i] != null)
            {
                for (int j = 0; j < dialgues[i].transform.childCount; j++)
                {
                    
                    float scaleX;
                    float scaleY;
                    scaleX = dialgues[i].transform.GetChild(j).localScale.x;
                    scaleY = dialgues[i].transform.GetChild(j).localScale.y;
                    if (j != 0)
                    {
                        iTween.ScaleTo(dialgues[i].transform.GetChild(j).gameObject, iTween.Hash("x", scaleX + 0.1f, "y", scaleY + 0.1f, "easeType", iTween.EaseType.easeInBounce, "time", 0.1f));
                        yield return new WaitForSeconds(0.2f);
                        iTween.ScaleTo(dialgues[i].transform.GetChild(j).gameObject, iTween.Hash("x", scaleX, "y", scaleY, "easeType", iTween.EaseType.easeInBounce, "time", 0.1f));
                        
                        yield return new WaitForSeconds(0.2f);
                    }
                }

            }
         
        }
    }
    /// <summary>
    /// After one second, adds a box collider with a fixed center and size to Cupcake, which must be
    /// active then.
    /// </summary>
    IEnumerator addcol()
    {
        yield return new WaitForSeconds(1);
        GameObject.Find("Cupcake").AddComponent<BoxCollider>();
        GameObject.Find("Cupcake").GetComponent<BoxCollider>().center = new Vector3(0.23f, 1.17f, 10);
        GameObject.Find("Cupcake").GetComponent<BoxCollider>().size = new Vector3(5.77f, 4, 0);

    }
    /// <summary>
    /// Starts baking: disables prev and lowers the pan. iTween then calls reversePanEfect by name
    /// on this GameObject.
    /// </summary>
    void bakingScene()
    {
        GameObject.Find("prev").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -1.43f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "reversePanEfect", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Before baking, while countBaking is at most 1, the pizza is parented to the pan so it moves
    /// with it, and the pan moves out. During baking, the pizza is unparented and changes shape,
    /// and the pan leaves with takeBack as its callback. placeonTable is started in both cases but
    /// only acts before baking has started.
    /// </summary>
    void reversePanEfect()
    {
        if (!pizzaBakingStarted)
        {

            if (countBaking <= 1)
            {
                GameObject.Find("Pizza").transform.parent = GameObject.Find("pan").transform;
                // No "islocal" key is given, so this target is a world y value.
                iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -9.845722f, "time", 0.5f, "easeType", "linear", "onComplete", string.Empty, "oncompletetarget", gameObject));
            }
        }
        else
        {
            GameObject.Find("Pizza").transform.parent = null;
            StartCoroutine(changePizzaShape());

            iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -9.845722f, "time", 0.5f, "easeType", "linear", "onComplete", "takeBack", "oncompletetarget", gameObject));

        }
        StartCoroutine(placeonTable());
    }
    /// <summary>
    /// Two seconds after the pan goes out, shows bakingBg, starts the stove sound and marks baking
    /// as started. Trace from countBaking 0: the pan returns, reversePanEfect takes the baking
    /// branch, takeBack raises the count to 1 and sends the pan again, and on this second pass the
    /// count of 1 ends baking: the background is hidden, the side order button is shown, and prev
    /// is re-enabled.
    /// </summary>
    IEnumerator placeonTable()
    {
        if (!pizzaBakingStarted)
        {
			Debug.Log ("count baking"+countBaking);
            yield return new WaitForSeconds(2);
            bakingBg.SetActive(true);
            GameObject.Find("stovesound").GetComponent<AudioSource>().Play();
            pizzaBakingStarted = true;
            if (countBaking == 1)
            {
            bakingBg.SetActive(false);
            sideorderBtn.SetActive(true);
            GameObject.Find("stovesound").GetComponent<AudioSource>().Stop();
            GameObject.Find("prev").GetComponent<tk2dButton>().enabled = true;
            iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -3.19f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "reversePanEfect", "oncompletetarget", transform.gameObject));
            // For the heart shape, the pizza is moved to y -2.32, z 30 one second after the final
            // pan move starts.
            if (sauceTypes == "heart")
            {
            yield return new WaitForSeconds(1);
            GameObject.Find("Pizza").transform.position = new Vector3(GameObject.Find("Pizza").transform.position.x, -2.32f, 30);
            }
            }
            else
            {
            iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -1.43f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "reversePanEfect", "oncompletetarget", transform.gameObject));

            }

        }
    }
    /// <summary>
    /// Runs a second bake trip only while countBaking is below 1. The count is raised right after
    /// the move starts, before its callback fires one second later, so the next reversePanEfect
    /// already sees 1.
    /// </summary>
    IEnumerator takeBack()
    {

        if (countBaking < 1)
        {
            yield return new WaitForSeconds(5f);
            pizzaBakingStarted = false;
            iTween.MoveTo(GameObject.Find("pan"), iTween.Hash("y", -1.43f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "reversePanEfect", "oncompletetarget", transform.gameObject));
            countBaking++;
        }

    }
   
    /// <summary>
    /// After 0.5 seconds, if isCheese is set, clears it and waits 0.7 seconds more. Then every
    /// "cheese"-tagged object gets the melted sprite from PizzaCheese's collection and grows from
    /// scale 0 to 1 over 2 seconds. The opacity chain starts either way.
    /// </summary>
    IEnumerator changePizzaShape()
    {


        yield return new WaitForSeconds(0.5f);
        if (isCheese)
        {
            isCheese = false;

            yield return new WaitForSeconds(0.7f);
            // FindGameObjectsWithTag returns only active objects, so inactive cheese pieces keep
            // their sprite.
            GameObject[] go1 = GameObject.FindGameObjectsWithTag("cheese");



            foreach (GameObject obj in go1)
            {
                obj.transform.localScale = new Vector3(0, 0, 0);
                obj.GetComponent<tk2dSprite>().Collection = GameObject.Find("PizzaCheese").GetComponent<tk2dSprite>().Collection;
                obj.GetComponent<tk2dSprite>().SetSprite("meltedcheese_03");
                iTween.ScaleTo(obj, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 2f));
                obj.GetComponent<tk2dSprite>().SortingOrder = 15;


            }
        }
        StartCoroutine(changeOpacity(0.01f));

    }
    /// <summary>
    /// Each pass adds value to inc, waits 0.4 seconds, swaps Mainbg and PizzaShape to the bakePizza
    /// collection, and sets PizzaShape's alpha to inc. It then starts the next pass with 0.1.
    /// Example: 0.51 on the first pass, then 0.61, 0.71, and so on.
    /// </summary>
    IEnumerator changeOpacity(float value)
    {

        inc += value;

        yield return new WaitForSeconds(0.4f);

        GameObject.Find("Mainbg").GetComponent<tk2dSprite>().Collection = GameObject.Find("bakePizza").GetComponent<tk2dSprite>().Collection;
        GameObject.Find("PizzaShape").GetComponent<tk2dSprite>().Collection = GameObject.Find("bakePizza").GetComponent<tk2dSprite>().Collection;
        GameObject.Find("PizzaShape").GetComponent<tk2dSprite>().SetSprite("shape" + tempShape + "1");
        GameObject.Find("Mainbg").GetComponent<tk2dSprite>().SetSprite("bg");
        GameObject.Find("PizzaShape").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, inc);


        StartCoroutine(changeOpacity(0.1f));



    }
	/// <summary>
	/// Sets Arrcount back to 8 and loads the scene at build index 2, then requests an interstitial
	/// ad.
	/// </summary>
	public void replayBtnPressed()
	{
        GameManager.Instance.Arrcount = 8;
		Application.LoadLevel (2);
        adsManager.Instance.showAdmobIntertitial();
	}

    /// <summary>
    /// Hides the eat prompt and sets startEating. Bites in Update also need sceneno to be 1, which
    /// only nextBtn sets.
    /// </summary>
    public void eatBtn()
    {
        GameObject.Find("eat").GetComponent<MeshRenderer>().enabled = false;
		startEating = true;
    }

    public void screenshot()
    {
        // The flag blocks a second capture until Update sees that the file exists.
        if (isCaptureStarted == false)
        {
	        isCaptureStarted = true;
            Debug.Log("inside pic");
            picCount++;
            imageStr = "ScreenShot" + picCount + ".png";
            Application.CaptureScreenshot(imageStr);
            // CaptureScreenshot writes the file under the persistent data folder at the end of the
            // frame, so it is usually missing here. The spinner shows until Update finds the file.
            if (!System.IO.File.Exists(Application.persistentDataPath + "/" + imageStr))
            {
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
                Handheld.StartActivityIndicator();
            }
        }
    }


    public void homeBtn()
    {
     
        Application.LoadLevel(1);
        adsManager.Instance.showAdmobIntertitial();
    }
    /// <summary>
    /// Formats frameCount with six digits, so 0 gives "000000.png" and 42 gives "000042.png", under
    /// "../frame dumps/". It hides four buttons and starts the large spinner; GetScreenshot shows
    /// them again and stops the spinner once its file has loaded.
    /// </summary>
    public void capimage()
    {
        string number = string.Format("{0:000000}", frameCount);

        Application.CaptureScreenshot("../" + folder + "/" + number + ".png");
        frameCount++;
        fbbtn.SetActive(false);
        screenshotBtn.SetActive(false);
        finalSceneEatBtn.SetActive(false);
        replaybtn.SetActive(false); Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedLarge);
        Handheld.StartActivityIndicator();
        SaveScreenshot(Application.dataPath + "/screen2.png");

    }
    /// <summary>
    /// Once the capture has loaded, encodes the texture to PNG, writes it to filePath, and destroys
    /// the texture, because Texture2D memory is not released until it is destroyed.
    /// </summary>
    public void SaveScreenshot(string filePath)
    {
        StartCoroutine(GetScreenshot(CaptureMethod.AppCapture_Synch, screenshot =>
        {
            byte[] screenshotBytes = screenshot.EncodeToPNG();
            System.IO.File.WriteAllBytes(filePath, screenshotBytes);
            Destroy(screenshot);
        }));
    }
    /// <summary>
    /// Only the AppCapture_Synch method captures anything. Because StartCoroutine runs up to the
    /// first yield, CaptureScreenshot is called in the same frame as capimage, while the buttons
    /// are already hidden.
    /// </summary>
    public IEnumerator GetScreenshot(CaptureMethod method, System.Action<Texture2D> done)
    {
        if (method == CaptureMethod.AppCapture_Synch)
        {
            // get a temp location on the device with enough space
            string filename = System.Environment.GetEnvironmentVariable("TEMP") + "/DonutShop" + tempFileCount + ".png";
            // Raising the counter gives each call its own numbered temp file, so overlapping
            // captures don't share a name.
            tempFileCount++;
            // take the screenshot, save it as a file
            Application.CaptureScreenshot(filename);
            // The device writes it under the persistent data folder at the end of the frame; it is
            // loaded once it is there, while the game goes on.
            filename = Application.persistentDataPath + "/" + filename;
            while (!System.IO.File.Exists(filename)) yield return null;
            // load the file we just saved as a WWW object

            WWW www = new WWW("file://" + filename.Replace(System.IO.Path.DirectorySeparatorChar.ToString(), "/"));
            // create a 2D texture for the result
            Texture2D screenshotTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            // wait for the background IO to complete
            yield return www;
            // stuff it into the texture
            // The texture is filled from the file before the file is deleted below.
            www.LoadImageIntoTexture(screenshotTexture);
            Handheld.StopActivityIndicator();
            fbbtn.SetActive(true);
            screenshotBtn.SetActive(true);
            finalSceneEatBtn.SetActive(true);
            replaybtn.SetActive(true);
            // openfolder waits two seconds and then opens the persistent data folder through
            // OpenURL.
            StartCoroutine(openfolder());
            System.IO.File.Delete(filename);
            done(screenshotTexture);
        }
        else
        {
            // other capture methods not implemented yet
            done(null);
        }
    }

    IEnumerator openfolder()
    {
        yield return new WaitForSeconds(2);
        Application.OpenURL(Application.persistentDataPath);
    }
    /// <summary>
    /// Plays the spark sound and turns on the legacy ellipsoid emitter for one second. Its sorting
    /// order of 800 makes it draw over the scene's sprites.
    /// </summary>
    public IEnumerator emitSpark()
    {

        GameObject.Find("SparkSound").GetComponent<AudioSource>().Play();
        GameObject.Find("Fireworks").GetComponent<EllipsoidParticleEmitter>().emit = true;
        GameObject.Find("Fireworks").GetComponent<ParticleRenderer>().sortingOrder = 800;
        yield return new WaitForSeconds(1f);
        GameObject.Find("Fireworks").GetComponent<EllipsoidParticleEmitter>().emit = false;
    }

    IEnumerator particleSys()
    {
        yield return new WaitForSeconds(2f);
        StartCoroutine(particleSys());


    }

    /// <summary>
    /// Each call lowers JuiceWater by 0.1 in y scale, and at zero or below disables the dummyRect
    /// button. Example: 1 becomes 0.9, then 0.8, and so on. Every call also hides all children of
    /// bowlItem3 and the orange. The null check is needed because Find returns nothing once the
    /// orange is inactive.
    /// </summary>
    public void licking()
    {
        juiceHeight -= 0.1f;
        GameObject.Find("JuiceWater").transform.localScale = new Vector3(GameObject.Find("JuiceWater").transform.localScale.x, juiceHeight, 1);
        if (juiceHeight <= 0)
        {
            GameObject.Find("dummyRect").GetComponent<tk2dButton>().enabled = false;
        }
        for (int i = 0; i < GameObject.Find("bowlItem3").transform.childCount; i++)
        {
            GameObject.Find("bowlItem3").transform.GetChild(i).gameObject.SetActive(false);
        }
        if (GameObject.Find("orange") != null)
        {
            GameObject.Find("orange").SetActive(false);
        }
    }
	/// <summary>
	/// Ad callback: stores 10 under the key of the button remembered by btnSelectionnnnn, then
	/// hides the lock icon of every button whose key holds 10. If no locked button was pressed,
	/// tempSelection is still 0 and the key "btn0" is stored.
	/// </summary>
	public void unlockItem()
	{
        PlayerPrefs.SetInt("btn" + tempSelection, 10);
		Debug.Log ("inside ad calback");
		if (PlayerPrefs.GetInt ("btn" + 1) == 10) {
			GameObject.Find ("LOCK" + 1).GetComponent<MeshRenderer> ().enabled = false;
		}

		if (PlayerPrefs.GetInt ("btn" + 2) == 10) {
			GameObject.Find ("LOCK" + 2).GetComponent<MeshRenderer> ().enabled = false;
		}

		if (PlayerPrefs.GetInt ("btn" + 3) == 10) {
			GameObject.Find ("LOCK" + 3).GetComponent<MeshRenderer> ().enabled = false;
		}
		checklocks ();
	}
	/// <summary>
	/// A stored value of 10 marks a panel as unlocked. LOCK1 to LOCK3 must be active, or Find
	/// returns null for them.
	/// </summary>
	void checklocks()
	{
		if (PlayerPrefs.GetInt ("btn" + 1) == 10) {
			GameObject.Find ("LOCK" + 1).GetComponent<MeshRenderer> ().enabled = false;
		}

		if (PlayerPrefs.GetInt ("btn" + 2) == 10) {
			GameObject.Find ("LOCK" + 2).GetComponent<MeshRenderer> ().enabled = false;
		}

		if (PlayerPrefs.GetInt ("btn" + 3) == 10) {
			GameObject.Find ("LOCK" + 3).GetComponent<MeshRenderer> ().enabled = false;
		}
	}
    /// <summary>
    /// Hides the eat prompt and enables the dummyRect button, which licking disables again once the
    /// juice runs out.
    /// </summary>
    public void lickBtn(int i)
    {
        GameObject.Find("eat").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("dummyRect").GetComponent<tk2dButton>().enabled = true;
       
       
    }
}
