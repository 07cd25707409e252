/*
 * Runs the drawing-room decorating scene: the player picks a sprite for each room item from a list
 * panel, the item slides into place with a DOTween move, and the choice is saved to PlayerPrefs as
 * an icon flag plus a sprite-name key. On load, Start reads those keys back, restores each chosen
 * sprite by name, hides finished signs and shows the next sign in a fixed chain from wall through
 * floor, window, bookshelf, painting, clock, vase and couch to table, then starts locks to open
 * bought signs. panel_open shows one list at a time through the shared list_on_check flag and
 * turns off item colliders, and Ok or ok1 turn them back on and close the panels. Locked signs go
 * through LockIcon, Coin and Close, which all act on the object named by GetName._currentObj.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;


public class drawingroom : MonoBehaviour
{
	public GameObject Purchaze_Pannel;
	public GameObject Coin_purchazed;
	public GameObject Not_Purched;
	public GameObject Purched_text;
	/// <summary>
	/// True while a list opened through panel_open is up; panel_open, Ok and ok1 clear it.
	/// </summary>
	bool list_on_check;
	/// <summary>
	/// Each *_list array holds the sprites one item can take; the item methods index it with the
	/// button's argument, and Start looks sprites up in it by name.
	/// </summary>
	public Sprite[] couch_list;
	public Sprite[] window_list;
	public Sprite[] table_list;
	public Sprite[] bookshelf_list;
	public Sprite[] clock_list;
	public Sprite[] floor_list;
	public Sprite[] wall_list;
	public Sprite[] light_list;
	public Sprite[] vase_list;
	public Sprite[] painting_list;
	public GameObject Coin_text;
	/// <summary>
	/// Item list panels; close_all_panel hides nine of them, every one except light_panel.
	/// </summary>
	public GameObject couch_panel;
	public GameObject window_panel;
	public GameObject table_panel;
	public GameObject bookshelf_panel;
	public GameObject clock_panel;
	public GameObject floor_panel;
	public GameObject wall_panel;
	public GameObject light_panel;
	public GameObject vase_panel;
	public GameObject painting_panel;
	/// <summary>
	/// Signs the player taps to open an item list; Start and the item methods reveal them one after
	/// another along the chain.
	/// </summary>
	public GameObject Wall_sign;
	public GameObject Floor_sign;
	public GameObject Window_sign;
	public GameObject Book_sign;
	public GameObject Painting_sign;
	public GameObject Clock_sign;
	public GameObject Vase_sign;
	public GameObject Couch_sign;
	public GameObject Table_sign;
	public GameObject Light_sign;
	/// <summary>
	/// Room items whose SpriteRenderer shows the chosen sprite and whose BoxCollider takes taps.
	/// </summary>
	public GameObject Wall;
	public GameObject Floor;
	public GameObject Window;
	public GameObject Book;
	public GameObject Painting;
	public GameObject Clock;
	public GameObject Vase;
	public GameObject Couch;
	public GameObject Table;
	public GameObject Light;
	public GameObject girl;
	public GameObject pop;
	public GameObject text;
	/// <summary>
	/// Counts Ok calls from 1 to 3 to pick the praise sound, then wraps back to 0.
	/// </summary>
	int praise_count;
	/// <summary>
	/// Signs checked by locks; Sign[i] pairs with the key lockIcon_dr plus i and needs a third
	/// child that holds its lock.
	/// </summary>
	public GameObject[] Sign;


	/// <summary>
	/// Restores the saved room before any tap. Blocks run in chain order, so a later finished item
	/// hides the sign an earlier block just showed: with wall and floor done, the wall block shows
	/// Floor_sign, then the floor block hides it again and shows Window_sign.
	/// </summary>
	void Start ()
	{
		
		// Unmutes the shared background music, which Miniegame mutes before it loads the main
		// scene.
		if (GameObject.Find( "bg_sound" )) {
			
			GameObject.Find( "bg_sound" ).GetComponent<AudioSource>().mute = false;
		
			
		}
		// Shows the coin balance stored under revenue; Coin updates the same text after a
		// purchase.
		Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
		
		// Sign 0 is flagged here on every start, so the lock pass in locks() always opens the
		// first sign.
		PlayerPrefs.SetInt("lockIcon_dr0",1);
        PlayerPrefs.SetInt("revenue", 2000);
		// The *_icon1 flags are written as 1 by the matching item method when the player picks a
		// sprite.
		if (PlayerPrefs.GetInt("wall_icon1") == 1) {	// wall sign 
		
			Helper.Instance.enable_disable_objects(Wall_sign,false,0);
			Helper.Instance.enable_disable_objects(Floor_sign,true,0);
			Wall.GetComponent<BoxCollider>().enabled = true;
			
			if (PlayerPrefs.GetString("wall_change1") != null) {
				
				// The match is on sprite name, so renaming a sprite asset means a saved choice no longer
				// finds its sprite and the item stays as the scene left it.
				for (int i = 0; i < wall_list.Length; i++) {
					
					if (PlayerPrefs.GetString("wall_change1") == wall_list[i].name) {
						
						Wall.GetComponent<SpriteRenderer>().sprite = wall_list[i];
						Wall.SetActive(true);
						Debug.Log(Wall.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}
			
				
		}
		if (PlayerPrefs.GetInt("floor_icon1") == 1) {// floor sign
			
			Helper.Instance.enable_disable_objects(Floor_sign,false,0);
			Helper.Instance.enable_disable_objects(Window_sign,true,0);
			Floor.GetComponent<BoxCollider>().enabled = true;
			
			if (PlayerPrefs.GetString("floor_change1") != null) {
				
				for (int i = 0; i < floor_list.Length; i++) {
					
					if (PlayerPrefs.GetString("floor_change1") == floor_list[i].name) {
						
						Floor.GetComponent<SpriteRenderer>().sprite = floor_list[i];
						Floor.SetActive(true);
						Debug.Log(Floor.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}
			
				
				
		}
		if (PlayerPrefs.GetInt("window_icon1") == 1) {	// window sign
			
			Helper.Instance.enable_disable_objects(Window_sign,false,0);
			Helper.Instance.enable_disable_objects(Book_sign,true,0);
			Window.GetComponent<BoxCollider>().enabled = true;
			
			if (PlayerPrefs.GetString("window_change1") != null) {
				
				for (int i = 0; i < window_list.Length; i++) {
					
					if (PlayerPrefs.GetString("window_change1") == window_list[i].name) {
						
						Window.GetComponent<SpriteRenderer>().sprite = window_list[i];
						Window.SetActive(true);
						Debug.Log(Window.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}
			
				
		}
		if (PlayerPrefs.GetInt("book_icon1") == 1) {	// book shelf sign
			
			Helper.Instance.enable_disable_objects(Book_sign,false,0);
			Helper.Instance.enable_disable_objects(Painting_sign,true,0);
			Book.GetComponent<BoxCollider>().enabled = true;
			
			if (PlayerPrefs.GetString("book_change1") != null) {
				
				for (int i = 0; i < bookshelf_list.Length; i++) {
					
					if (PlayerPrefs.GetString("book_change1") == bookshelf_list[i].name) {
						
						Book.GetComponent<SpriteRenderer>().sprite = bookshelf_list[i];
						Book.SetActive(true);
						Debug.Log(Book.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}

			
				
		}
		if (PlayerPrefs.GetInt("painting_icon1") == 1) {	// painting sign
			
			Helper.Instance.enable_disable_objects(Painting_sign,false,0);
			Helper.Instance.enable_disable_objects(Clock_sign,true,0);
			Painting.GetComponent<BoxCollider>().enabled = true;
			
			if (PlayerPrefs.GetString("painting_change1") != null) {
				
				for (int i = 0; i < painting_list.Length; i++) {
					
					if (PlayerPrefs.GetString("painting_change1") == painting_list[i].name) {
						
						Painting.GetComponent<SpriteRenderer>().sprite = painting_list[i];
						Painting.SetActive(true);
						
						Debug.Log(Painting.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}
			
				
		}
		if (PlayerPrefs.GetInt("clock_icon1") == 1) {	// clock sign
			
			Helper.Instance.enable_disable_objects(Clock_sign,false,0);
			Helper.Instance.enable_disable_objects(Vase_sign,true,0);
			Clock.GetComponent<BoxCollider>().enabled = true;
			
			if (PlayerPrefs.GetString("clock_change1") != null) {
				
				for (int i = 0; i < clock_list.Length; i++) {
					
					if (PlayerPrefs.GetString("clock_change1") == clock_list[i].name) {
						
						Clock.GetComponent<SpriteRenderer>().sprite = clock_list[i];
						Clock.SetActive(true);
						Debug.Log(Clock.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}
			
				
		}
		if (PlayerPrefs.GetInt("vase_icon1") == 1) {	// vase sign
			
			Helper.Instance.enable_disable_objects(Vase_sign,false,0);
			Helper.Instance.enable_disable_objects(Couch_sign,true,0);
			Vase.GetComponent<BoxCollider>().enabled = true;
			
			if (PlayerPrefs.GetString("vase_change1") != null) {
				
				for (int i = 0; i < vase_list.Length; i++) {
					
					if (PlayerPrefs.GetString("vase_change1") == vase_list[i].name) {
						
						Vase.GetComponent<SpriteRenderer>().sprite = vase_list[i];
						Vase.SetActive(true);
						Debug.Log(Vase.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}
			
				
		}
		if (PlayerPrefs.GetInt("couch_icon1") == 1) {	// couch sign
			
			Helper.Instance.enable_disable_objects(Couch_sign,false,0);
			Helper.Instance.enable_disable_objects(Table_sign,true,0);
			Couch.GetComponent<BoxCollider>().enabled = true;
			
			if (PlayerPrefs.GetString("couch_change1") != null) {
				
				for (int i = 0; i < couch_list.Length; i++) {
					
					if (PlayerPrefs.GetString("couch_change1") == couch_list[i].name) {
						
						Couch.GetComponent<SpriteRenderer>().sprite = couch_list[i];
						Couch.SetActive(true);
						Debug.Log(Couch.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}
			
			
			
				
		}
		// Table ends the chain, so this block reveals no further sign.
		if (PlayerPrefs.GetInt("table_icon1") == 1) {	// table sign
			
			Helper.Instance.enable_disable_objects(Table_sign,false,0);
			Table.GetComponent<BoxCollider>().enabled = true;
			if (PlayerPrefs.GetString("table_change1") != null) {
				
				for (int i = 0; i < table_list.Length; i++) {
					
					if (PlayerPrefs.GetString("table_change1") == table_list[i].name) {
						
						Table.GetComponent<SpriteRenderer>().sprite = table_list[i];
						Table.SetActive(true);
						Debug.Log(Table.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}
			
			
				
		}
		// Light sits outside the chain: this block reveals no next sign and leaves the light's
		// collider as the scene set it.
		if (PlayerPrefs.GetInt("light_icon1") == 1) {	// light sign
			
			Helper.Instance.enable_disable_objects(Light_sign,false,0);
			
			if (PlayerPrefs.GetString("light_change1") != null) {
				
				for (int i = 0; i < light_list.Length; i++) {
					
					if (PlayerPrefs.GetString("light_change1") == light_list[i].name) {
						
						Light.GetComponent<SpriteRenderer>().sprite = light_list[i];
						Light.SetActive(true);
						Debug.Log(Light.GetComponent<SpriteRenderer>().sprite.name);
						
					}
					
				}
				
			}

		}
		
		// Started by name, so it can be stopped with StopCoroutine and the same string.
		StartCoroutine ("locks");
		
		
	}
	/// <summary>
	/// After 0.1 seconds, turns the wall sign's button and the wall's collider back on and hides
	/// girl; no other item is touched.
	/// </summary>
	IEnumerator ok ()
	{
		yield return new WaitForSeconds(0.1f);
		Wall_sign.GetComponent<tk2dButton>().enabled = true;
		Wall.GetComponent<BoxCollider>().enabled = true;
		girl.SetActive(false);
		
	}
		
		
	/// <summary>
	/// Runs 0.2 seconds after Start and opens each sign whose lock flag is 1; Coin writes that same
	/// flag, so a bought sign stays open on later loads.
	/// </summary>
	IEnumerator locks ()
	{
		
		yield return new WaitForSeconds(0.2f);
		
		
		for (int i = 0; i < Sign.Length; i++) {
			
			// A sign is opened when its "lockIcon_dr" + index flag is 1. Its third child (index 2),
			// the lock, loses its button, renderer and collider, and the sign's own button is
			// turned on, so a tap reaches the item list. Sign order must match the key suffixes
			// 0, 1, 2 and so on.
			if (PlayerPrefs.GetInt("lockIcon_dr" + i )== 1) {
				
				
				Sign[i].transform.GetChild(2).GetComponent<tk2dButton>().enabled = false;
				Sign[i].transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
				Sign[i].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
				Sign[i].transform.GetChild(2).parent.GetComponent<tk2dButton>().enabled = true;
				
			}
			
		}
		
		
		
	}
	void Update ()
	{
		
		// GetKey is true on every frame the key is held; on Android the back button arrives as
		// Escape, so this also returns to the selection scene.
		if (Input.GetKey(KeyCode.Escape)) {
			
			Application.LoadLevel("selection");
			
		}
		
	}
	
	/// <summary>
	/// Maps panel values 1 to 9 to the wall, floor, window, bookshelf, painting, clock, vase, couch
	/// and table lists; light has no case, and any other value does nothing. Opening first hides
	/// every list and turns off all nine item colliders, so taps on the room don't reach the items
	/// until Ok or ok1 turns them back on.
	/// </summary>
	public void panel_open (int panel)
	{
		
		
		
		
		if (panel == 1) {
			
			// One flag is shared by every panel. Opening any panel sets it, and the next call with
			// any value of panel clears it and hides only that panel. For example, open 1 and then
			// call 2: the wall panel stays up and the floor panel is hidden.
			if (list_on_check == false) {
				
				Debug.Log(list_on_check);
				
				list_on_check = true;
				
				// Panels are closed before the chosen one is shown, so the SetActive(true) below
				// is not undone.
				close_all_panel();
				
				close_all_colider();
				
				wall_panel.SetActive(true);
				
				
				
				
			}
			else {
				
				
				list_on_check = false;
				
				wall_panel.SetActive(false);
				
				
				
			}
			
			
		}
		if (panel == 2) {
			
			
			if (list_on_check == false) {
				
				Debug.Log(list_on_check);
				
				list_on_check = true;
				
				close_all_panel();
				
				close_all_colider();
				
				floor_panel.SetActive(true);
				
				
				
				
			}
			else {
				
				
				list_on_check = false;
				
				floor_panel.SetActive(false);
				
				
				
			}
			
			
		}
		if (panel == 3) {
			
			
			if (list_on_check == false) {
				
				Debug.Log(list_on_check);
				
				list_on_check = true;
				
				close_all_panel();
				
				close_all_colider();
				
				window_panel.SetActive(true);
				
				
				
				
			}
			else {
				
				
				list_on_check = false;
				
				window_panel.SetActive(false);
				
				
				
			}
			
			
		}
		if (panel == 4) {
			
			
			if (list_on_check == false) {
				
				Debug.Log(list_on_check);
				
				list_on_check = true;
				
				close_all_panel();
				
				close_all_colider();
				
				bookshelf_panel.SetActive(true);
				
				
				
				
			}
			else {
				
				
				list_on_check = false;
				
				bookshelf_panel.SetActive(false);
				
				
				
			}
			
			
		}
		if (panel == 5) {
			
			
			if (list_on_check == false) {
				
				Debug.Log(list_on_check);
				
				list_on_check = true;
				
				close_all_panel();
				
				close_all_colider();
				
				painting_panel.SetActive(true);
				
				
				
				
			}
			else {
				
				
				list_on_check = false;
				
				painting_panel.SetActive(false);
				
				
				
			}
			
			
		}
		
		if (panel == 6) {
			
			
			if (list_on_check == false) {
				
				Debug.Log(list_on_check);
				
				list_on_check = true;
				
				close_all_panel();
				
				close_all_colider();
				
				clock_panel.SetActive(true);
				
				
				
				
			}
			else {
				
				
				list_on_check = false;
				
				clock_panel.SetActive(false);
				
				
				
			}
			
			
		}
		
		if (panel == 7) {
			
			
			if (list_on_check == false) {
				
				Debug.Log(list_on_check);
				
				list_on_check = true;
				
				close_all_panel();
				
				close_all_colider();
				
				vase_panel.SetActive(true);
				
				
				
				
			}
			else {
				
				
				list_on_check = false;
				
				vase_panel.SetActive(false);
				
				
				
			}
			
			
		}
		
		if (panel == 8) {
			
			
			if (list_on_check == false) {
				
				Debug.Log(list_on_check);
				
				list_on_check = true;
				
				close_all_panel();
				
				close_all_colider();
				
				couch_panel.SetActive(true);
				
				
				
				
			}
			else {
				
				
				list_on_check = false;
				
				couch_panel.SetActive(false);
				
				
				
			}
			
			
		}
		
		if (panel == 9) {
			
			
			if (list_on_check == false) {
				
				Debug.Log(list_on_check);
				
				list_on_check = true;
				
				close_all_panel();
				
				close_all_colider();
				
				table_panel.SetActive(true);
				
				
				
				
			}
			else {
				
				
				list_on_check = false;
				
				table_panel.SetActive(false);
				
				
				
			}
			
			
		}
	}
	
	/// <summary>
	/// Plays one of three praise sounds in turn: calls 1, 2 and 3 play amazing, cool and perfect,
	/// and the third resets the count, so call 4 plays amazing again. GameObject.Find returns null
	/// for an absent or inactive object, so each sound object has to be active in the scene.
	/// </summary>
	IEnumerator Ok ()
	{
		
		praise_count = praise_count+1;
		
		if (praise_count == 1) {
			
			GameObject.Find("amazing (1)").GetComponent<AudioSource>().Play();
			
			
			
		}
		
		if (praise_count == 2) {
			
			
			GameObject.Find("cool (1)").GetComponent<AudioSource>().Play();
			
			
		}
		if (praise_count == 3) {
			
			
			GameObject.Find("perfect_02 (1)").GetComponent<AudioSource>().Play();
			praise_count = 0;
			
			
		}
		
		// Undoes close_all_colider for the same nine items; the light's collider is in neither
		// list.
		Wall.GetComponent<BoxCollider>().enabled = true;
		Floor.GetComponent<BoxCollider>().enabled = true;
		Window.GetComponent<BoxCollider>().enabled = true;
		Book.GetComponent<BoxCollider>().enabled = true;
		
		Painting.GetComponent<BoxCollider>().enabled = true;
		Clock.GetComponent<BoxCollider>().enabled = true;
		Vase.GetComponent<BoxCollider>().enabled = true;
		Couch.GetComponent<BoxCollider>().enabled = true;
		Table.GetComponent<BoxCollider>().enabled = true;
		// Colliders come back at once, while the flag is cleared and the panels close 0.2 seconds
		// later.
		yield return new WaitForSeconds(0.2f);
		
		list_on_check = false;
		
		close_all_panel();
		
	
		
		
	}
	
	/// <summary>
	/// Hides the nine panels panel_open can open; light_panel is left as it is.
	/// </summary>
	void close_all_panel ()
	{
		wall_panel.SetActive(false);
		floor_panel.SetActive(false);
		window_panel.SetActive(false);
		bookshelf_panel.SetActive(false);
		painting_panel.SetActive(false);
		clock_panel.SetActive(false);
		vase_panel.SetActive(false);
		couch_panel.SetActive(false);
		table_panel.SetActive(false);
		
		
		
	}
	
	/// <summary>
	/// Turns off the nine item colliders while a list is open; Ok and ok1 turn the same nine back
	/// on.
	/// </summary>
	void close_all_colider ()
	{
		
		Wall.GetComponent<BoxCollider>().enabled = false;
		Floor.GetComponent<BoxCollider>().enabled = false;
		Window.GetComponent<BoxCollider>().enabled = false;
		Book.GetComponent<BoxCollider>().enabled = false;
		Painting.GetComponent<BoxCollider>().enabled = false;
		Clock.GetComponent<BoxCollider>().enabled = false;
		Vase.GetComponent<BoxCollider>().enabled = false;
		Couch.GetComponent<BoxCollider>().enabled = false;
		Table.GetComponent<BoxCollider>().enabled = false;
	}
	/// <summary>
	/// Applies wall sprite i from a list button; i has to be a valid index into wall_list, or the
	/// sprite assignment throws. The ?. call does nothing when DXAdTool.Instance is null. The wall
	/// is placed at one of three start points and tweened to its fixed spot, then the sprite name
	/// and icon flag are saved so Start can restore them.
	/// </summary>
	public void Wall_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		// The integer overload of Random.Range excludes the upper bound, so start_point is 1, 2
		// or 3, one per off-screen start position.
		int start_point = Random.Range(1,4);
		
		wall_panel.SetActive(true);
		// The sign is hidden here for this session; on later loads Start hides it from the saved
		// icon flag.
		Wall_sign.SetActive(false);
		
		
		if (start_point == 1) {
			
			Wall.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Wall.transform.localPosition = new Vector2(-0.2887959f,2);
			
			
		}
		
		if (start_point == 3) {
			
			Wall.transform.localPosition = new Vector2(10,0);
			
			
		}
		
		
		// DOLocalMove tweens from the start point just set to the target over 0.5 seconds; false
		// turns off snapping to whole units.
		Wall.transform.DOLocalMove(new Vector2(1.23679f,-0.34f),0.5f,false);
		Wall.GetComponent<SpriteRenderer>().sprite = wall_list[i];
		PlayerPrefs.SetInt("wall_icon1", 1);
		// The name is saved, not the index, so Start still finds the sprite if wall_list is
		// reordered.
		PlayerPrefs.SetString("wall_change1",Wall.GetComponent<SpriteRenderer>().sprite.name);
		Debug.Log(Wall.GetComponent<SpriteRenderer>().sprite.name);
		// GameObject.Find needs wall_sparkle active in the scene; Floor_list plays the same
		// effect.
		GameObject.Find("wall_sparkle").GetComponent<ParticleSystem>().Play();
		
		// Reveals the next sign only while the floor still has no sprite, so picking a new wall
		// after the floor is done does not bring Floor_sign back.
		if (Floor.GetComponent<SpriteRenderer>().sprite == null) {
			
			Helper.Instance.enable_disable_objects(Floor_sign,true,1.5f);
			
		}
	}
	
	/// <summary>
	/// Same steps as Wall_list for the floor, using floor_list, the floor keys and a second start
	/// point at (0, -12), and revealing Window_sign while the window has no sprite.
	/// </summary>
	public void Floor_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range(1,4);
		floor_panel.SetActive(true);
		Floor_sign.SetActive(false);
		
		if (start_point == 1) {
			
			Floor.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Floor.transform.localPosition = new Vector2(0,-12);
			
			
		}
		
		if (start_point == 3) {
			
			Floor.transform.localPosition = new Vector2(10,0);
			
			
		}
		
		Floor.transform.DOLocalMove(new Vector2(1.22f,-2.66f),0.5f,false);
		Floor.GetComponent<SpriteRenderer>().sprite = floor_list[i];
		PlayerPrefs.SetInt("floor_icon1", 1);
		PlayerPrefs.SetString("floor_change1",Floor.GetComponent<SpriteRenderer>().sprite.name);
		Debug.Log(Floor.GetComponent<SpriteRenderer>().sprite.name);
		GameObject.Find("wall_sparkle").GetComponent<ParticleSystem>().Play();
		if (Window.GetComponent<SpriteRenderer>().sprite == null) {
			
			Helper.Instance.enable_disable_objects(Window_sign,true,1.5f);
			
		}
	}
	
	/// <summary>
	/// Same steps as Wall_list for the window; it writes no debug log, plays window_sparkle and
	/// reveals Book_sign while the bookshelf has no sprite.
	/// </summary>
	public void Window_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range(1,4);
		
		window_panel.SetActive(true);
		Window_sign.SetActive(false);
		
		
		if (start_point == 1) {
			
			Window.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Window.transform.localPosition = new Vector2(0,-12);
			
			
		}
		
		if (start_point == 3) {
			
			Window.transform.localPosition = new Vector2(0,10);
			
			
		}
		
		Window.transform.DOLocalMove(new Vector2(-2.79f,-0.3723525f),0.5f,false);
		Window.GetComponent<SpriteRenderer>().sprite = window_list[i];
		PlayerPrefs.SetInt("window_icon1", 1);
		PlayerPrefs.SetString("window_change1",Window.GetComponent<SpriteRenderer>().sprite.name);
		GameObject.Find("window_sparkle").GetComponent<ParticleSystem>().Play();
		if (Book.GetComponent<SpriteRenderer>().sprite == null) {
			
			Helper.Instance.enable_disable_objects(Book_sign,true,1.5f);
			
		}
		
	}
	
	/// <summary>
	/// Same steps for the bookshelf, saved under the book keys; it reveals Painting_sign while the
	/// painting has no sprite.
	/// </summary>
	public void Book_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range(1,4);
		bookshelf_panel.SetActive(true);
		Book_sign.SetActive(false);
		
		if (start_point == 1) {
			
			Book.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Book.transform.localPosition = new Vector2(0,-12);
			
			
		}
		
		if (start_point == 3) {
			
			Book.transform.localPosition = new Vector2(0,10);
			
			
		}
		Book.transform.DOLocalMove(new Vector2(1.53679f,1.02f),0.5f,false);
		Book.GetComponent<SpriteRenderer>().sprite = bookshelf_list[i];
		PlayerPrefs.SetInt("book_icon1", 1);
		PlayerPrefs.SetString("book_change1",Book.GetComponent<SpriteRenderer>().sprite.name);
		Debug.Log(Book.GetComponent<SpriteRenderer>().sprite.name);
		GameObject.Find("bookshelf_sparkle").GetComponent<ParticleSystem>().Play();
		if (Painting.GetComponent<SpriteRenderer>().sprite == null) {
			
			Helper.Instance.enable_disable_objects(Painting_sign,true,1.5f);
			
		}
		
	}
	
	/// <summary>
	/// Same steps for the painting; it reveals Clock_sign while the clock has no sprite.
	/// </summary>
	public void Painting_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range(1,4);
		painting_panel.SetActive(true);
		Painting_sign.SetActive(false);
		
		
		if (start_point == 1) {
			
			Painting.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Painting.transform.localPosition = new Vector2(0,-12);
			
			
		}
		
		if (start_point == 3) {
			
			Painting.transform.localPosition = new Vector2(0,10);
			
			
		}
		
		Painting.transform.DOLocalMove(new Vector2(1.53679f,1.03f),0.5f,false);
		Painting.GetComponent<SpriteRenderer>().sprite = painting_list[i];
		PlayerPrefs.SetInt("painting_icon1", 1);
		PlayerPrefs.SetString("painting_change1",Painting.GetComponent<SpriteRenderer>().sprite.name);
		Debug.Log(Painting.GetComponent<SpriteRenderer>().sprite.name);
		GameObject.Find("painting_sparkle").GetComponent<ParticleSystem>().Play();
		if (Clock.GetComponent<SpriteRenderer>().sprite == null) {
			
			Helper.Instance.enable_disable_objects(Clock_sign,true,1.5f);
			
		}
		
	}
	
	/// <summary>
	/// Same steps for the clock; it reveals Vase_sign while the vase has no sprite.
	/// </summary>
	public void Clock_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range(1,4);
		
		
		clock_panel.SetActive(true);
		Clock_sign.SetActive(false);
		if (start_point == 1) {
			
			Clock.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Clock.transform.localPosition = new Vector2(0,-12);
			
			
		}
		
		if (start_point == 3) {
			
			Clock.transform.localPosition = new Vector2(0,10);
			
			
		}
		
		Clock.transform.DOLocalMove(new Vector2(5.45679f,1.767648f),0.5f,false);
		Clock.GetComponent<SpriteRenderer>().sprite = clock_list[i];
		PlayerPrefs.SetInt("clock_icon1", 1);
		PlayerPrefs.SetString("clock_change1",Clock.GetComponent<SpriteRenderer>().sprite.name);
		Debug.Log(Clock.GetComponent<SpriteRenderer>().sprite.name);
		GameObject.Find("clock_sparkle").GetComponent<ParticleSystem>().Play();
		if (Vase.GetComponent<SpriteRenderer>().sprite == null) {
			
			Helper.Instance.enable_disable_objects(Vase_sign,true,1.5f);
			
		}
		
	}
	
	/// <summary>
	/// Same steps for the vase; it reveals Couch_sign while the couch has no sprite.
	/// </summary>
	public void Vase_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range(1,4);
		
		vase_panel.SetActive(true);
		Vase_sign.SetActive(false);
		
		
		if (start_point == 1) {
			
			Vase.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Vase.transform.localPosition = new Vector2(0,-12);
			
			
		}
		
		if (start_point == 3) {
			
			Vase.transform.localPosition = new Vector2(0,10);
			
			
		}
		
		Vase.transform.DOLocalMove(new Vector2(1.18f,-0.53f),0.5f,false);
		Vase.GetComponent<SpriteRenderer>().sprite = vase_list[i];
		PlayerPrefs.SetInt("vase_icon1", 1);
		PlayerPrefs.SetString("vase_change1",Vase.GetComponent<SpriteRenderer>().sprite.name);
		Debug.Log(Vase.GetComponent<SpriteRenderer>().sprite.name);
		GameObject.Find("vase_sparkle").GetComponent<ParticleSystem>().Play();
		if (Couch.GetComponent<SpriteRenderer>().sprite == null) {
			
			Helper.Instance.enable_disable_objects(Couch_sign,true,1.5f);
			
		}
		
		
	}
	
	/// <summary>
	/// Same steps for the couch; it reveals Table_sign while the table has no sprite.
	/// </summary>
	public void Couch_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range(1,4);
		couch_panel.SetActive(true);
		Couch_sign.SetActive(false);
		
		
		if (start_point == 1) {
			
			Couch.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Couch.transform.localPosition = new Vector2(0,-12);
			
			
		}
		
		if (start_point == 3) {
			
			Couch.transform.localPosition = new Vector2(0,10);
			
			
		}
		
		Couch.transform.DOLocalMove(new Vector2(1.12f,-0.3f),0.5f,false);
		Couch.GetComponent<SpriteRenderer>().sprite = couch_list[i];
		PlayerPrefs.SetInt("couch_icon1", 1);
		PlayerPrefs.SetString("couch_change1",Couch.GetComponent<SpriteRenderer>().sprite.name);
		Debug.Log(Couch.GetComponent<SpriteRenderer>().sprite.name);
		GameObject.Find("couch_sparkle").GetComponent<ParticleSystem>().Play();
		if (Table.GetComponent<SpriteRenderer>().sprite == null) {
			
			Helper.Instance.enable_disable_objects(Table_sign,true,1.5f);
			
		}
		
		
	}
	
	/// <summary>
	/// Same steps for the table, but as the end of the chain it reveals no further sign.
	/// </summary>
	public void Table_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range(1,4);
		table_panel.SetActive(true);
		Table_sign.SetActive(false);
		
		
		if (start_point == 1) {
			
			Table.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Table.transform.localPosition = new Vector2(0,-12);
			
			
		}
		
		if (start_point == 3) {
			
			Table.transform.localPosition = new Vector2(0,10);
			
			
		}
		
		
		Table.transform.DOLocalMove(new Vector2(1.66f,-0.25f),0.5f,false);
		Table.GetComponent<SpriteRenderer>().sprite = table_list[i];
		PlayerPrefs.SetInt("table_icon1", 1);
		PlayerPrefs.SetString("table_change1",Table.GetComponent<SpriteRenderer>().sprite.name);
		Debug.Log(Table.GetComponent<SpriteRenderer>().sprite.name);
		GameObject.Find("table_sparkle").GetComponent<ParticleSystem>().Play();
		
		
	}
	
	/// <summary>
	/// Same steps for the light, with light_panel and the light keys; it reveals no sign, and its
	/// keys are not in prefnames.
	/// </summary>
	public void Light_list (int i)
	{
		DXAdTool.Instance?.ShowTouchInsertAd();
		int start_point = Random.Range(1,4);
		light_panel.SetActive(true);
		Light_sign.SetActive(false);
		if (start_point == 1) {
			
			Light.transform.localPosition = new Vector2(-10,0);
			
			
		}
		
		if (start_point == 2) {
			
			Light.transform.localPosition = new Vector2(0,-12);
			
			
		}
		
		if (start_point == 3) {
			
			Light.transform.localPosition = new Vector2(0,10);
			
			
		}
		
		
		Light.transform.DOLocalMove(new Vector2(1.35f,-0.34f),0.5f,false);
		Light.GetComponent<SpriteRenderer>().sprite = light_list[i];
		PlayerPrefs.SetInt("light_icon1", 1);
		PlayerPrefs.SetString("light_change1",Light.GetComponent<SpriteRenderer>().sprite.name);
		Debug.Log(Light.GetComponent<SpriteRenderer>().sprite.name);
		GameObject.Find("light_sparkle").GetComponent<ParticleSystem>().Play();
		
		
	}
	
	/// <summary>
	/// Writes 0 under every key in prefnames, including the *_change1 keys that otherwise hold
	/// sprite names, and logs each key's int and a string stored under the key plus a suffix.
	/// Afterwards every chained icon flag is 0, so Start restores none of those items; light_icon1
	/// is not in the list and keeps its value.
	/// </summary>
	void restat ()
	{
		
		
		
		for (int i = 0; i < prefnames.Length; i++) {
			
			
			PlayerPrefs.SetInt(prefnames[i],0);
			Debug.Log(PlayerPrefs.GetInt(prefnames[i]));
			Debug.Log(PlayerPrefs.GetString(prefnames[i]+"player pref name"));
			
		}
		
		
	}
	
	
	/// <summary>
	/// After 0.3 seconds, hides the purchase panel and gives the current lock object back the
	/// button and collider that LockIcon turned off.
	/// </summary>
	IEnumerator Close ()
	{
		yield return new WaitForSeconds(0.3f);
		Purchaze_Pannel.SetActive(false);
		// GetName._currentObj has to name an active object, since GameObject.Find returns null
		// otherwise.
		GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = true;
		GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = true;
		
	}
	
	
	
	
	/// <summary>
	/// Buys the current lock. It subtracts the price shown on Coin_purchazed from revenue, so that
	/// text has to parse as an int or int.Parse throws; LockIcon sets it to 1000 for most locks. It
	/// then refreshes the balance and saves key GetName._currentObj as 1, which locks reads back as
	/// lockIcon_dr plus the sign index.
	/// </summary>
	IEnumerator Coin ()
	{
		PlayerPrefs.SetInt("revenue",PlayerPrefs.GetInt("revenue") - int.Parse(Coin_purchazed.GetComponent<tk2dTextMesh>().text));
		Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
		PlayerPrefs.SetInt(GetName._currentObj,1);
		// The parent sign's button is turned on before the lock is deactivated, because
		// GameObject.Find only finds active objects.
		GameObject.Find(GetName._currentObj).transform.parent.GetComponent<tk2dButton>().enabled = true;
		GameObject.Find(GetName._currentObj).SetActive(false);
		yield return new WaitForSeconds(0.3f);
		Purchaze_Pannel.SetActive(false);
		// The done sound plays only if that object is found.
		if (GameObject.Find("done")) {
			GameObject.Find("done").GetComponent<AudioSource>().Play();
		}
		yield return new WaitForSeconds(0.3f);
		
		
		
		
	}
	
	
	
	
	IEnumerator Video ()
	{
		
		yield return new WaitForSeconds(0.3f);
		
		
	}
	
	/// <summary>
	/// Records this scene in GameManager.Instance.Scene_mini, waits 0.3 seconds, loads main and
	/// mutes the background music; Start unmutes it when this scene loads again.
	/// </summary>
	IEnumerator Miniegame ()
	{
		GameManager.Instance.Scene_mini = "drawingroom";
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("main");
		
		if (GameObject.Find( "bg_sound" )) {
			GameObject.Find( "bg_sound" ).GetComponent<AudioSource>().mute = true;
		}
		
	}
	
	/// <summary>
	/// Opens the purchase panel for the lock named in GetName._currentObj and turns off its button
	/// and collider, so it takes no more taps while the panel is up. For lockIcon_dr2 through
	/// lockIcon_dr10 it sets the price text to 1000, waits 0.3 seconds and repeats the open and
	/// turn-off. Any other name, such as lockIcon_dr1, keeps whatever price text was there.
	/// </summary>
	IEnumerator LockIcon ()
	{
		
		yield return new WaitForSeconds(0.2f);
		Purchaze_Pannel.SetActive(true);
		GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
		GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
		if (GetName._currentObj == "lockIcon_dr2" ) {
			
			
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds(0.3f);
			Purchaze_Pannel.SetActive(true);
			GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
			
			
		}
		if (GetName._currentObj == "lockIcon_dr3" ) {
			
			
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds(0.3f);
			Purchaze_Pannel.SetActive(true);
			GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
			
			
		}
		
		if (GetName._currentObj == "lockIcon_dr4" ) {
			
			
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds(0.3f);
			Purchaze_Pannel.SetActive(true);
			GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
			
			
		}
		if (GetName._currentObj == "lockIcon_dr5" ) {
			
			
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds(0.3f);
			Purchaze_Pannel.SetActive(true);
			GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
			
			
		}
		
		if (GetName._currentObj == "lockIcon_dr6" ) {
			
			
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds(0.3f);
			Purchaze_Pannel.SetActive(true);
			GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
			
			
		}
		if (GetName._currentObj == "lockIcon_dr7" ) {
			
			
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds(0.3f);
			Purchaze_Pannel.SetActive(true);
			GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
			
			
		}
		if (GetName._currentObj == "lockIcon_dr8" ) {
			
			
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds(0.3f);
			Purchaze_Pannel.SetActive(true);
			GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
			
			
		}
		if (GetName._currentObj == "lockIcon_dr9" ) {
			
			
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds(0.3f);
			Purchaze_Pannel.SetActive(true);
			GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
			
			
		}
		if (GetName._currentObj == "lockIcon_dr10" ) {
			
			
			Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
			yield return new WaitForSeconds(0.3f);
			Purchaze_Pannel.SetActive(true);
			GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
			
			
		}
		
		
	}
	
	/// <summary>
	/// Clears the not-purchased message and restores the room over about 0.9 seconds: Not_Purched
	/// hides after 0.2 seconds, the nine item colliders return after 0.5 more, and after another
	/// 0.2 the flag is cleared, the panels close and the current object's button and collider come
	/// back.
	/// </summary>
	IEnumerator ok1 ()
	{
		yield return new WaitForSeconds(0.2f);
		
		Not_Purched.SetActive(false);
		
		yield return new WaitForSeconds(0.5f);
		
		Wall.GetComponent<BoxCollider>().enabled = true;
		Floor.GetComponent<BoxCollider>().enabled = true;
		Window.GetComponent<BoxCollider>().enabled = true;
		Book.GetComponent<BoxCollider>().enabled = true;
		
		Painting.GetComponent<BoxCollider>().enabled = true;
		Clock.GetComponent<BoxCollider>().enabled = true;
		Vase.GetComponent<BoxCollider>().enabled = true;
		Couch.GetComponent<BoxCollider>().enabled = true;
		Table.GetComponent<BoxCollider>().enabled = true;
		
		yield return new WaitForSeconds(0.2f);
		list_on_check = false;
		
		close_all_panel();
		
		
		GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = true;
		GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = true;
		
	}
	/// <summary>
	/// Keys reset by restat: an icon flag and a sprite-name key for each of the nine chained items;
	/// the light keys are not listed.
	/// </summary>
	private string[] prefnames = new string[]{"wall_icon1","wall_change1",
"floor_icon1","floor_change1",
"window_icon1","window_change1",
"book_icon1","book_change1",
"painting_icon1","painting_change1",
"clock_icon1","clock_change1",
"vase_icon1","vase_change1",
"couch_icon1","couch_change1",
"table_icon1","table_change1"};
}
