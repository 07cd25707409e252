/*
 * Restores and edits a house front made of sprite parts: wall, door, door top, plant, fence, roof
 * and windows. Start reads a flag and a saved sprite name for each part from PlayerPrefs and puts
 * the matching sprite back. It also passes each part's sign, and the next part's sign, to Helper.
 * The per-part list methods apply the picked sprite, tween the part in from a random off-screen
 * point and save the choice for the next Start. panel_open, Ok and ok1 share list_on_check and the
 * part colliders, so only one option panel is open while parts ignore taps. The purchase
 * coroutines are keyed by GetName._currentObj, and Coin's PlayerPrefs write is what locks later
 * reads to unlock a sign.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Frontdesign : MonoBehaviour {
	/// <summary>
	/// Set when panel_open opens a panel and cleared by its next call, by Ok or by ok1. With the
	/// wall panel open, panel_open(2) clears the flag and hides only door_panel, so the wall panel
	/// stays open.
	/// </summary>
	private bool list_on_check;
	/// <summary>
	/// Buttons pass an index into this array to Window_list1, and Start matches the saved
	/// "window_change2" name against these sprites' names.
	/// </summary>
	public	Sprite[] window_list;
	public	Sprite[] DoorTop_list;
	public	Sprite[] Plant_list;
	public	Sprite[] roof_list;
	public	Sprite[] door_list;
	public	Sprite[] wall_list;
	public	Sprite[] fance_list;
	/// <summary>
	/// close_all_panel deactivates all seven option panels, and panel_open opens one by number.
	/// light_panel is not touched by either.
	/// </summary>
	public	GameObject window_panel, DoorTop_panel, Plant_panel,roof_panel, door_panel,wall_panel,light_panel,fance_panel;
	/// <summary>
	/// The sign objects are handed to Helper as a chain: Wall, Door, Plant, Fance, Roof, Window.
	/// DoorTop's sign is only deactivated, in DoorTop_list1.
	/// </summary>
	public	GameObject Wall_sign;
	public	GameObject Door_sign;
	public	GameObject Doortop_sign;
	public	GameObject Plant_sign;
	public	GameObject Fance_sign;
	public	GameObject Roof_sign;
	public	GameObject Window_sign;
	
	public	GameObject Wall;
	/// <summary>
	/// Fance1 is a second fence half that always gets the same sprite as Fance. Only Fance's
	/// collider is ever toggled.
	/// </summary>
	public	GameObject Door, Window, DoorTop, Fance,Roof, Plant, Fance1;
	/// <summary>
	/// Window1 to Window3 are copies that receive the same sprite as Window. Only Window's collider
	/// and active state are managed.
	/// </summary>
	public	GameObject Window1, Window2, Window3;
	public	GameObject girl,pop, text;
	/// <summary>
	/// Cycles 1, 2, 3 across Ok calls and goes back to 0 after the third.
	/// </summary>
	private int praise_count;
	public GameObject Coin_text;
	/// <summary>
	/// Sign[i] is paired with the PlayerPrefs key "lockIcon_fr" + i. Its child at index 2 is the
	/// lock overlay that locks hides.
	/// </summary>
	public GameObject[] Sign;
	/// <summary>
	/// Coin_purchazed holds the price as text. LockIcon writes it and Coin parses it.
	/// </summary>
	public GameObject Purchaze_Pannel, Coin_purchazed, Not_Purched, Purched_text;
	/// <summary>
	/// Holds one flag key and one sprite-name key for each part except the door top, in the same
	/// spellings Start and the list methods use. restat writes 0 to each of them.
	/// </summary>
	private string[] prefnames = new string[] {"wall_icon2", "wall_change2", "door_icon","door_change", "plant_icon","plant_change", "fance_icon","fance_change", "roof_icon","roof_change", "window_icon2","window_change2"};

	void Start () {
		// Marks index 0 as bought on every start, so locks always hides the lock on Sign[0].
		PlayerPrefs.SetInt ("lockIcon_fr0", 1);
		// The coin label is filled before the next line writes "revenue". It keeps showing the
		// earlier value until Coin refreshes it.
		Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
		PlayerPrefs.SetInt("revenue", 99999999);
		// The bg_sound object may be missing, so the null check lets the scene run without it.
		// Miniegame mutes it before leaving, and this unmutes it on return.
		GameObject bg_sound = GameObject.Find("bg_sound");
		if (bg_sound != null) {
			bg_sound.GetComponent<AudioSource>().mute = false;
		}
				// A flag of 1 is written only by Wall_list, so a wall that was never picked keeps
				// its scene state. Its sign is passed to Helper with true/false values that differ
				// from the flag-set path.
				if(PlayerPrefs.GetInt("wall_icon2")==1)
				{
		   		Helper.Instance.enable_disable_objects(Wall_sign, false, 0);
	   			Helper.Instance.enable_disable_objects(Door_sign, true, 0);
			 	Wall.GetComponent<BoxCollider>().enabled=true;
			if(PlayerPrefs.GetString("wall_change2")!=null)
			{
			// Names are matched by text, so sprite names within one list must be distinct.
			for(int i =0;i < wall_list.Length;i++)
			  {

				 // If no sprite name matches, for example after a sprite is renamed, the wall
				 // keeps the sprite set in the scene and is not activated.
				 if(PlayerPrefs.GetString("wall_change2") == wall_list[i].name)
				  {
			      Wall.GetComponent<SpriteRenderer>().sprite = wall_list[i];
				  Wall.SetActive(true);
				Debug.Log (Wall.GetComponent<SpriteRenderer>().sprite.name);

				 }
			     }
			   	}
				}


				// Same restore pattern as the wall. The door's sign goes to Helper with false and
				// the plant's sign with true, moving the chain one step on.
				if(PlayerPrefs.GetInt("door_icon")==1)
				{
		   		Helper.Instance.enable_disable_objects(Door_sign, false, 0);
	   			Helper.Instance.enable_disable_objects(Plant_sign, true, 0);
				Door.GetComponent<BoxCollider>().enabled=true;
				 if(PlayerPrefs.GetString("door_change")!=null)
				 {
					for(int i =0;i < door_list.Length;i++)
				 		 {

				 		if(PlayerPrefs.GetString("door_change") == door_list[i].name)
					   	   {
			     	 	 Door.GetComponent<SpriteRenderer>().sprite = door_list[i];
						 Door.SetActive(true);
						Debug.Log (Door.GetComponent<SpriteRenderer>().sprite.name);

					 	}
			    		 }
			   }
			}


				// The plant's sign goes to Helper with false and the fence's sign with true.
				if(PlayerPrefs.GetInt("plant_icon")==1)
				{
					Helper.Instance.enable_disable_objects(Plant_sign, false, 0);
					Helper.Instance.enable_disable_objects(Fance_sign, true, 0);	
					Plant.GetComponent<BoxCollider>().enabled=true;
					 if(PlayerPrefs.GetString("plant_change")!=null)
					 {
						for( int i =0;i < Plant_list.Length;i++)
					 		{
					 		if(PlayerPrefs.GetString("plant_change") == Plant_list[i].name)
						   		{
			     				Plant.GetComponent<SpriteRenderer>().sprite = Plant_list[i];
								Plant.SetActive(true);
								Debug.Log (Plant.GetComponent<SpriteRenderer>().sprite.name);
						   		}
			    			}
			  		 }
				 }

				// On a name match both fence halves get the sprite and are activated, because
				// Fence_list1 saves one name for both.
				if(PlayerPrefs.GetInt("fance_icon")==1)
				{
		   		Helper.Instance.enable_disable_objects(Fance_sign, false, 0);
				Helper.Instance.enable_disable_objects(Roof_sign, true, 0);
					Fance.GetComponent<BoxCollider>().enabled=true;
				 if(PlayerPrefs.GetString("fance_change")!=null)
				 	{
					for( int i =0;i < fance_list.Length;i++)
				 		{
				 		if(PlayerPrefs.GetString("fance_change") == fance_list[i].name)
					   		{
			     		   Fance.GetComponent<SpriteRenderer>().sprite = fance_list[i];
						   Fance.SetActive(true);
						   // Fance1 has no saved name of its own, so it depends on Fance's saved
						   // name.
						   Fance1.GetComponent<SpriteRenderer>().sprite = fance_list[i];
						   Fance1.SetActive(true);
						   Debug.Log (Fance.GetComponent<SpriteRenderer>().sprite.name);

					   }
			   		}
			   }
	   		}


				// The roof's sign goes to Helper with false and the window's sign with true.
				if(PlayerPrefs.GetInt("roof_icon")==1)
				{
		  		 Helper.Instance.enable_disable_objects(Roof_sign, false, 0);
	   			Helper.Instance.enable_disable_objects(Window_sign, true, 0);
				Roof.GetComponent<BoxCollider>().enabled=true;
				 if(PlayerPrefs.GetString("roof_change")!=null)
				 {
				for( int i =0;i < roof_list.Length;i++)
				 {
				 if(PlayerPrefs.GetString("roof_change") == roof_list[i].name)
				   {
			      Roof.GetComponent<SpriteRenderer>().sprite = roof_list[i];
				  Roof.SetActive(true);
				Debug.Log (Roof.GetComponent<SpriteRenderer>().sprite.name);

					 }
			    }
			   }
			}

				// The window is the last part in the chain, so no further sign is passed to Helper
				// here.
				if(PlayerPrefs.GetInt("window_icon2")==1)
				{
					Helper.Instance.enable_disable_objects(Window_sign, false, 0);
					Window.GetComponent<BoxCollider>().enabled=true;

				 if(PlayerPrefs.GetString("window_change2")!=null)
				 {
			for(int i =0;i < window_list.Length;i++)
				 {
				 if(PlayerPrefs.GetString("window_change2") == window_list[i].name)
				   {
			      Window.GetComponent<SpriteRenderer>().sprite = window_list[i];
				  // All four windows share the one saved name. Only Window is activated; the
				  // copies only receive the sprite.
				  Window1.GetComponent<SpriteRenderer>().sprite = window_list[i];
				  Window2.GetComponent<SpriteRenderer>().sprite = window_list[i];
				  Window3.GetComponent<SpriteRenderer>().sprite = window_list[i];
				  Window.SetActive(true);
				Debug.Log (Window.GetComponent<SpriteRenderer>().sprite.name);

					 }
			    }
			   }
			}
		// Started by its name as a string, so renaming the locks method silently stops this call
		// from finding it.
		StartCoroutine ("locks");
	}

	/// <summary>
	/// After a 0.2 second wait, hides the lock overlay on each sign whose "lockIcon_fr" + index key
	/// is 1. For example, Coin storing 1 under "lockIcon_fr3" makes the next run unlock Sign[3], as
	/// long as the lock object carries that name.
	/// </summary>
	private  IEnumerator locks(){
		yield return new WaitForSeconds (0.2f);
		for(var i =0;i <Sign.Length; i++)
		{
			if (PlayerPrefs.GetInt ("lockIcon_fr"+i) == 1) {
				// The button, renderer and collider on child 2 are all disabled, so the overlay is
				// neither seen nor tappable.
				Sign [i].transform.GetChild (2).GetComponent<tk2dButton> ().enabled = false;
				Sign [i].transform.GetChild (2).GetComponent<SpriteRenderer> ().enabled = false;
				Sign [i].transform.GetChild (2).GetComponent<BoxCollider> ().enabled = false;
				// GetChild(2).parent is Sign[i] itself, so this turns on the sign's own button
				// once its lock is gone.
				Sign [i].transform.GetChild (2).parent.GetComponent<tk2dButton> ().enabled = true;

			}
		}
	}
	/// <summary>
	/// After 0.2 seconds, makes the wall sign's button and the Wall collider respond again and
	/// deactivates girl.
	/// </summary>
	private IEnumerator ok(){
		yield return new WaitForSeconds (0.2f);
		Wall_sign.GetComponent<tk2dButton> ().enabled = true;
		Wall.GetComponent<BoxCollider>().enabled=true;
		girl.SetActive (false);
	}

	void Update () {

		// GetKey is true on every frame the key is held, not only on the first press.
		if(Input.GetKey(KeyCode.Escape)	)
		{
			Application.LoadLevel ("selection");
		}
	}

	/// <summary>
	/// Numbers map to panels as 1 wall, 2 door, 3 door top, 4 plant, 5 fence, 6 roof, 7 window; any
	/// other number does nothing. Opening a panel closes all panels and disables every part
	/// collider first, so taps on the house are ignored until Ok or ok1 turns the colliders back
	/// on.
	/// </summary>
	public void  panel_open(int panel) {
		if(panel==1)  // wall_panel
		{
			if(!list_on_check)
			{
			  Debug.Log(list_on_check);
			list_on_check = true;
			close_all_panel();
			close_all_colider();
			wall_panel.SetActive(true);
			}
			else{
			list_on_check = false;
			wall_panel.SetActive(false);
			}
		}
        if (panel==2)  // door panel
        {
            if (!list_on_check)
            {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
                door_panel.SetActive(true);
            }
            else
            {
                list_on_check = false;
                door_panel.SetActive(false);
            }
        }
        if (panel == 3)  // doortop panel
        {
            if (!list_on_check)
            {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
                DoorTop_panel.SetActive(true);
            }
            else
            {
                list_on_check = false;
                DoorTop_panel.SetActive(false);
            }
        }
        if (panel == 4)  // plant_panel
        {
            if (!list_on_check)
            {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
                Plant_panel.SetActive(true);
            }
            else
            {
                list_on_check = false;
                Plant_panel.SetActive(false);
            }
        }
        if (panel == 5)  // fance_panel
        {
            if (!list_on_check)
            {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
                fance_panel.SetActive(true);
            }
            else
            {
                list_on_check = false;
                fance_panel.SetActive(false);
            }
        }
        if (panel == 6)  // roof _panel
        {
            if (!list_on_check)
            {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
			   roof_panel.SetActive(true);
            }
            else
            {
                list_on_check = false;
			   roof_panel.SetActive(false);
            }
        }
        if (panel == 7)  // window_panel
        {
            if (!list_on_check)
            {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
                window_panel.SetActive(true);
            }
            else
            {
                list_on_check = false;
                window_panel.SetActive(false);
            }

        }

			}

	/// <summary>
	/// Plays one praise sound per call in turn. On the third call praise_count goes to 0, so the
	/// fourth call plays the first sound again. It then turns the seven part colliders back on and,
	/// after 0.2 seconds, clears list_on_check and closes all panels.
	/// </summary>
	IEnumerator Ok(){
		praise_count = praise_count + 1;
		if(praise_count==1)
		{

			// The praise sources are found by scene object name each time. If the object is
			// missing, Find returns null and GetComponent throws.
			GameObject.Find("amazing (1)").GetComponent<AudioSource>().Play();

		}
		if(praise_count==2)
		{
			GameObject.Find("cool (1)").GetComponent<AudioSource>().Play();

		}
		if(praise_count==3)
		{
			GameObject.Find("perfect_02 (1)").GetComponent<AudioSource>().Play();
			praise_count=0;
		}

		Wall.GetComponent<BoxCollider>().enabled=true;
		Door.GetComponent<BoxCollider>().enabled=true;
		DoorTop.GetComponent<BoxCollider>().enabled=true;
		Plant.GetComponent<BoxCollider>().enabled=true;
		Fance.GetComponent<BoxCollider>().enabled=true;
		Roof.GetComponent<BoxCollider>().enabled=true;
		Window.GetComponent<BoxCollider>().enabled=true;
		yield return new WaitForSeconds (0.2f);
		list_on_check = false;
		close_all_panel ();
	}
		/// <summary>
		/// Called by panel_open before it opens a panel, so only one panel stays visible.
		/// </summary>
		void	close_all_panel()
	{
		wall_panel.SetActive(false);
		door_panel.SetActive(false);
		DoorTop_panel.SetActive(false);
		Plant_panel.SetActive(false);
		fance_panel.SetActive(false);
		roof_panel.SetActive(false);
		window_panel.SetActive(false);

	}

			/// <summary>
			/// Undone only by Ok and ok1, which re-enable the same seven colliders.
			/// </summary>
			void	close_all_colider()
	{
		Wall.GetComponent<BoxCollider>().enabled=false;
		Door.GetComponent<BoxCollider>().enabled=false;
		DoorTop.GetComponent<BoxCollider>().enabled=false;
		Plant.GetComponent<BoxCollider>().enabled=false;
		Fance.GetComponent<BoxCollider>().enabled=false;
		Roof.GetComponent<BoxCollider>().enabled=false;
		Window.GetComponent<BoxCollider>().enabled=false;
	}

	/// <summary>
	/// i must be a valid index into wall_list. An out-of-range value throws at the sprite
	/// assignment, after the part has already moved but before anything is saved.
	/// </summary>
	public void Wall_list(int i){
		// The null-conditional call skips the ad request when no ad tool instance exists.
		DXAdTool.Instance?.ShowTouchInsertAd();
		// The integer overload excludes the max, so start_point is 1, 2 or 3, picking one of
		// three off-screen start points.
		int start_point = Random.Range (1,4);
		wall_panel.SetActive (true);
		Wall_sign.SetActive (false);
		// The wall snaps to the chosen start point, and the tween below slides it to its resting
		// spot over 0.5 seconds. For example, start_point 3 starts it at (10, 0).
		if (start_point == 1) {
			Wall.transform.localPosition = new Vector2 (-10f,0f);
		}
		if (start_point == 2) {
			Wall.transform.localPosition = new Vector2 (-0.2887959f,2.0f);
		}
		if (start_point == 3) {
			Wall.transform.localPosition = new Vector2 (10,0);
		}
		Wall.transform.DOLocalMove (new Vector2 (1.24f, -1.28f), 0.5f, false);
		Wall.GetComponent<SpriteRenderer> ().sprite = wall_list [i];  
		PlayerPrefs.SetInt ("wall_icon2", 1);
		// Stores the sprite's name rather than the index. Start later finds the sprite again by
		// this name.
		PlayerPrefs.SetString("wall_change2", Wall.GetComponent<SpriteRenderer> ().sprite.name);
		Debug.Log (Wall.GetComponent<SpriteRenderer> ().sprite.name);
		// The sparkle object must exist in the scene, because a null result from Find makes
		// GetComponent throw.
		GameObject.Find ("wall_sparkle").GetComponent<ParticleSystem>().Play();
		// The door sign is passed to Helper, with a 1.5 delay, only while the door still has no
		// sprite, so picking a wall again later does not re-pass it.
		if (Door.GetComponent<SpriteRenderer> ().sprite ==null) {
		Helper.Instance.enable_disable_objects(Door_sign, true, 1.5f);
		}
	}

	/// <summary>
	/// Follows the same steps as Wall_list, but with the door's start points and resting spot. It
	/// passes the plant sign only while the plant has no sprite.
	/// </summary>
	public void Door_list(int i){
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range (1,4);
		door_panel.SetActive (true);
		Door_sign.SetActive (false);
		if (start_point == 1) {
			Door.transform.localPosition = new Vector2 (-10f,0f);
		}
		if (start_point == 2) {
			Door.transform.localPosition = new Vector2 (0f,-12f);
		}
		if (start_point == 3) {
			Door.transform.localPosition = new Vector2 (10,0);
		}
		Door.transform.DOLocalMove (new Vector2 (1.22f, -2.435f), 0.5f, false);
		Door.GetComponent<SpriteRenderer> ().sprite = door_list [i];  
		PlayerPrefs.SetInt ("door_icon", 1);
		PlayerPrefs.SetString("door_change", Door.GetComponent<SpriteRenderer> ().sprite.name);
		Debug.Log (Door.GetComponent<SpriteRenderer> ().sprite.name);
		GameObject.Find ("door_sparkle").GetComponent<ParticleSystem>().Play();
		if (Plant.GetComponent<SpriteRenderer> ().sprite == null) {
			Helper.Instance.enable_disable_objects(Plant_sign, true, 1.5f);
		}
	}

	/// <summary>
	/// Unlike the other parts, the door top writes no PlayerPrefs and passes no further sign. Start
	/// therefore does not restore it.
	/// </summary>
	public void DoorTop_list1(int i){
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range (1,4);
		DoorTop_panel.SetActive (true);
		Doortop_sign.SetActive (false);
		if (start_point == 1) {
			DoorTop.transform.localPosition = new Vector2 (-10f,0f);
		}
		if (start_point == 2) {
			DoorTop.transform.localPosition = new Vector2 (0f,-12f);
		}
		if (start_point == 3) {
			DoorTop.transform.localPosition = new Vector2 (0,10);
		}
		DoorTop.transform.DOLocalMove (new Vector2 (1.22f, -1.88f), 0.5f, false);
		DoorTop.GetComponent<SpriteRenderer> ().sprite = DoorTop_list [i];  

		GameObject.Find ("Doortop_sparkle").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Follows the Wall_list steps for the plant and passes the fence sign only while the fence has
	/// no sprite.
	/// </summary>
	public void	Plant_list1(int i){
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range (1,4);
		Plant_panel.SetActive (true);
		Plant_sign.SetActive (false);
		if (start_point == 1) {
			Plant.transform.localPosition = new Vector2 (-10f,0f);
		}
		if (start_point == 2) {
			Plant.transform.localPosition = new Vector2 (0f,-12f);
		}
		if (start_point == 3) {
			Plant.transform.localPosition = new Vector2 (0, 10);
		}
		Plant.transform.DOLocalMove (new Vector2 (0.64f, -2.79f), 0.5f, false);
		Plant.GetComponent<SpriteRenderer> ().sprite = Plant_list [i];  
		PlayerPrefs.SetInt ("plant_icon", 1);
		PlayerPrefs.SetString("plant_change", Plant.GetComponent<SpriteRenderer> ().sprite.name);
		Debug.Log (Plant.GetComponent<SpriteRenderer> ().sprite.name);
		GameObject.Find ("plant_sparkle").GetComponent<ParticleSystem>().Play();
		if (Fance.GetComponent<SpriteRenderer> ().sprite ==null) {
			Helper.Instance.enable_disable_objects(Fance_sign, true, 1.5f);
		}
	}

	/// <summary>
	/// Moves both fence halves from one shared random start point to two resting spots, one on each
	/// side, and gives them one sprite.
	/// </summary>
	public void Fance_list1(int i){
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range (1,4);
		fance_panel.SetActive (true);
		Fance_sign.SetActive (false);
		if (start_point == 1) {
			Fance.transform.localPosition = new Vector2 (-10f,0f);
		}
		if (start_point == 2) {
			Fance.transform.localPosition = new Vector2 (0f,-12f);
		}
		if (start_point == 3) {
			Fance.transform.localPosition = new Vector2 (0,10);
		}
		Fance.transform.DOLocalMove (new Vector2 (-2.1f, -3.00f), 0.5f, false);
		Fance.GetComponent<SpriteRenderer> ().sprite = fance_list [i];
		GameObject.Find ("fance_sparkle").GetComponent<ParticleSystem>().Play();

		// The second fence half reuses the same start_point, so both halves fly in from the same side.
		if (start_point == 1) {
			Fance1.transform.localPosition = new Vector2 (-10f,0f);
		}
		if (start_point == 2) {
			Fance1.transform.localPosition = new Vector2 (0f,-12f);
		}
		if (start_point == 3) {
			Fance1.transform.localPosition = new Vector2 (0,10);
		}
		Fance1.transform.DOLocalMove (new Vector2 (4.29f, -3.00f), 0.5f, false);
		Fance1.GetComponent<SpriteRenderer> ().sprite = fance_list [i];  
		PlayerPrefs.SetInt ("fance_icon", 1);
		// Only Fance's sprite name is saved, and Start applies it to both halves.
		PlayerPrefs.SetString("fance_change", Fance.GetComponent<SpriteRenderer> ().sprite.name);
		Debug.Log (Fance.GetComponent<SpriteRenderer> ().sprite.name);
		GameObject.Find ("fance1_sparkle").GetComponent<ParticleSystem>().Play();
		// Passes the roof sign to Helper only while the roof has no sprite yet.
		if (Roof.GetComponent<SpriteRenderer> ().sprite ==null) {
			Helper.Instance.enable_disable_objects(Roof_sign, true, 1.5f);
		}
	}


	/// <summary>
	/// Follows the Wall_list steps for the roof. It passes the window sign only while Window has no
	/// sprite.
	/// </summary>
	public void Roof_list1(int i){
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range (1,4);
		roof_panel.SetActive (true);
		Roof_sign.SetActive (false);
		if (start_point == 1) {
			Roof.transform.localPosition = new Vector2 (-10f,0f);
		}
		if (start_point == 2) {
			Roof.transform.localPosition = new Vector2 (0f,-12f);
		}
		if (start_point == 3) {
			Roof.transform.localPosition = new Vector2 (0,10);
		}
		Roof.transform.DOLocalMove (new Vector2 (1.22f, 1.41f), 0.5f, false);
		Roof.GetComponent<SpriteRenderer> ().sprite = roof_list [i];  
		PlayerPrefs.SetInt ("roof_icon", 1);
		PlayerPrefs.SetString("roof_change", Roof.GetComponent<SpriteRenderer> ().sprite.name);
		Debug.Log (Roof.GetComponent<SpriteRenderer> ().sprite.name);
		GameObject.Find ("roof_sparkle").GetComponent<ParticleSystem>().Play();
		if (Window.GetComponent<SpriteRenderer> ().sprite ==null) {
			Helper.Instance.enable_disable_objects(Window_sign, true, 1.5f);
		}
	}

	/// <summary>
	/// The four windows snap to the same start point and then tween apart to four resting spots.
	/// All four get sprite i, and only one name is saved.
	/// </summary>
	public void Window_list1(int i){
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range (1,4);
		window_panel.SetActive (true);
		Window_sign.SetActive (false);
		if (start_point == 1) {
			Window.transform.localPosition = new Vector2 (-10f,0f);
			Window1.transform.localPosition = new Vector2 (-10f,0f);
			Window2.transform.localPosition = new Vector2 (-10f,0f);
			Window3.transform.localPosition = new Vector2 (-10f,0f);
		}
		if (start_point == 2) {
			Window.transform.localPosition = new Vector2 (0f,-12f);
			Window1.transform.localPosition = new Vector2 (0f,-12f);
			Window2.transform.localPosition = new Vector2 (0f,-12f);
			Window3.transform.localPosition = new Vector2 (0f,-12f);
		}
		if (start_point == 3) {
			Window.transform.localPosition = new Vector2 (0,10);
			Window1.transform.localPosition = new Vector2 (0,10);
			Window2.transform.localPosition = new Vector2 (0,10);
			Window3.transform.localPosition = new Vector2 (0,10);
		}
		Window.transform.DOLocalMove (new Vector2 (-0.62f, -2.15f), 0.5f, false);
		Window1.transform.DOLocalMove (new Vector2 (3.73f, 0.02f), 0.5f, false);
		Window2.transform.DOLocalMove (new Vector2 (3.73f, 1.91f), 0.5f, false);
		Window3.transform.DOLocalMove (new Vector2 (0.04f, 1.91f), 0.5f, false);
		Window.GetComponent<SpriteRenderer> ().sprite = window_list [i]; 
		Window1.GetComponent<SpriteRenderer> ().sprite = window_list [i]; 
		Window2.GetComponent<SpriteRenderer> ().sprite = window_list [i]; 
		Window3.GetComponent<SpriteRenderer> ().sprite = window_list [i]; 
		PlayerPrefs.SetInt ("window_icon2", 1);
		PlayerPrefs.SetString("window_change2", Window.GetComponent<SpriteRenderer> ().sprite.name);
		Debug.Log (Window.GetComponent<SpriteRenderer> ().sprite.name);
		GameObject.Find ("window_sparkle").GetComponent<ParticleSystem>().Play();
	}


	/// <summary>
	/// Writes 0 to every key in prefnames, so the next Start skips restoring every part. The log
	/// lines only print values back.
	/// </summary>
	private void restat(){
		for (int i =0; i < prefnames.Length; i++) {
			PlayerPrefs.SetInt(prefnames[i],0);
			Debug.Log(PlayerPrefs.GetInt(prefnames[i]));
			Debug.Log(PlayerPrefs.GetString(prefnames[i]+"player pref name"));
		}
	}
	/// <summary>
	/// Undoes LockIcon without a purchase. After 0.3 seconds it hides the purchase panel and makes
	/// the tapped lock object tappable again.
	/// </summary>
	private IEnumerator Close(){
		yield return new WaitForSeconds (0.3f);
		Purchaze_Pannel.SetActive (false);
		GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = true;
	}
	/// <summary>
	/// Deducts the price shown in Coin_purchazed from "revenue". For example, 5000 with text "1000"
	/// becomes 4000. int.Parse throws if that text is not a whole number.
	/// </summary>
	private IEnumerator Coin()
	{
		PlayerPrefs.SetInt ("revenue", PlayerPrefs.GetInt ("revenue") - int.Parse(Coin_purchazed.GetComponent<tk2dTextMesh>().text));
		Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
		// Storing 1 under the lock object's name is what locks reads on the next scene start to
		// hide this lock.
		PlayerPrefs.SetInt (GetName._currentObj, 1);
		// The parent button is enabled and the lock deactivated in this order, because Find no
		// longer returns an object once it is inactive.
		GameObject.Find (GetName._currentObj).transform.parent.GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find (GetName._currentObj).SetActive (false);
		yield return new WaitForSeconds (0.3f);
		Purchaze_Pannel.SetActive (false);
		GameObject done = GameObject.Find("done");
		if (done != null) {
			done.GetComponent<AudioSource>().Play();
		}
		yield return new WaitForSeconds (0.3f);

	}
	private IEnumerator Video()
	{
		yield return new WaitForSeconds (0.3f);
	}
	/// <summary>
	/// Records "FrontDesign" in GameManager before leaving for the "main" scene. The lines after
	/// the load call still run in this coroutine step and mute bg_sound, which Start unmutes here
	/// later.
	/// </summary>
	private IEnumerator Miniegame()
	{
		GameManager.Instance.Scene_mini = "FrontDesign";
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel ("main");
		GameObject bg_sound = GameObject.Find("bg_sound");
		if (bg_sound != null) {
			bg_sound.GetComponent<AudioSource>().mute = true;
		}
	}
	/// <summary>
	/// After 0.2 seconds, opens the purchase panel and disables the tapped lock's button and
	/// collider so it cannot be tapped twice. For names "lockIcon_fr2" to "lockIcon_fr8" it sets
	/// the price text to 1000 and repeats the same steps after another 0.3 seconds. Any other name
	/// leaves the previous price text in place.
	/// </summary>
	private IEnumerator LockIcon(){
		yield return new WaitForSeconds (0.2f);
		Purchaze_Pannel.SetActive (true);
		GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = false;
		// Each branch compares the full key string, so a lock object with any other name falls
		// through all seven.
		if (GetName._currentObj == "lockIcon_fr2") {
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds (0.3f);
			Purchaze_Pannel.SetActive (true);
			GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = false;
		}
		if (GetName._currentObj == "lockIcon_fr3") {
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds (0.3f);
			Purchaze_Pannel.SetActive (true);
			GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = false;
		}
		if (GetName._currentObj == "lockIcon_fr4") {
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds (0.3f);
			Purchaze_Pannel.SetActive (true);
			GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = false;
		}
		if (GetName._currentObj == "lockIcon_fr5") {
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds (0.3f);
			Purchaze_Pannel.SetActive (true);
			GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = false;
		}
		if (GetName._currentObj == "lockIcon_fr6") {
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds (0.3f);
			Purchaze_Pannel.SetActive (true);
			GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = false;
		}
		if (GetName._currentObj == "lockIcon_fr7") {
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds (0.3f);
			Purchaze_Pannel.SetActive (true);
			GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = false;
		}
		if (GetName._currentObj == "lockIcon_fr8") {
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds (0.3f);
			Purchaze_Pannel.SetActive (true);
			GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = false;
		}

	}
	/// <summary>
	/// Closes the not-purchased message and then restores the scene in timed steps. The part
	/// colliders come back after 0.7 seconds in total, and after 0.9 seconds the panels close,
	/// list_on_check clears and the tapped lock object becomes tappable again.
	/// </summary>
	private IEnumerator ok1(){
		yield return new WaitForSeconds (0.2f);
		Not_Purched.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		Wall.GetComponent<BoxCollider>().enabled=true;
		Door.GetComponent<BoxCollider>().enabled=true;
		DoorTop.GetComponent<BoxCollider>().enabled=true;
		Plant.GetComponent<BoxCollider>().enabled=true;
		Fance.GetComponent<BoxCollider>().enabled=true;
		Roof.GetComponent<BoxCollider>().enabled=true;
		Window.GetComponent<BoxCollider>().enabled=true;
		yield return new WaitForSeconds (0.2f);
		list_on_check = false;
		close_all_panel ();
		GameObject.Find (GetName._currentObj).GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find (GetName._currentObj).GetComponent<BoxCollider> ().enabled = true;
	}


}
