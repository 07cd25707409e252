/*
 * Runs a kitchen decorating scene with six items: wall, cab, chair, floor, Frij and painting. The
 * player picks each item's sprite from a panel, the choice is saved to PlayerPrefs, and Start
 * restores it on the next visit. Items unlock in a fixed chain, and the sign of the next item is
 * passed on each time one is placed. panel_open shows one panel at a time through the shared
 * list_on_check flag and turns off every item collider; Ok and ok1 turn them back on. Lock icons
 * are bought with the "revenue" coin count through LockIcon and then Coin or Close, which all act
 * on the object named by GetName._currentObj, so that value must be set before any of them runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class kitchenDec : MonoBehaviour {

    /// <summary>
    /// Set to true when panel_open shows a panel. While it is true, the next panel_open call,
    /// whatever its number, takes the else branch and hides only that number's panel. Ok and ok1
    /// reset it to false.
    /// </summary>
    bool list_on_check;
    /// <summary>
    /// Each sprite array is searched by sprite name in Start, because the sprite's name, not its
    /// index, is what gets saved. Names within one array should therefore differ: if two sprites
    /// share a name, Start applies the last one.
    /// </summary>
    public Sprite[] chair_list;
    public Sprite[] floor_list;
    public Sprite[] painting_list;
    public Sprite[] cab_list;
    public Sprite[] wall_list;
    public Sprite[] frij_list;
    /// <summary>
    /// Indexed with the same i as frij_list in Frij_list1, so it must be at least as long as
    /// frij_list.
    /// </summary>
    public Sprite[] frig_shado;
    public GameObject chair_panel, Floor_panel, painting_panel, cab_panel, wall_panel, frij_panel;
    public GameObject Wall_sign, Cab_sign, chair_sign, Floor_sign, Frij_sign, Painting_sign;
    public GameObject Wall, Cab, Chair, Frij, Painting, Floor;
    public GameObject girl, pop, text, Coin_text;
    /// <summary>
    /// Element i goes with the PlayerPrefs key "lockIcon_kh" + i. Its third child (GetChild(2)) is
    /// the lock overlay that locks turns off.
    /// </summary>
    public GameObject[] Sign;
    public GameObject Purchaze_Pannel, Coin_purchazed;
    public GameObject Not_Purched, Purched_text;
    /// <summary>
    /// Holds the placed-flag key and the sprite-name key for each of the six items, the same keys
    /// Start and the *_list methods use. Only restat reads this array.
    /// </summary>
    string[] prefnames = new string[] { "wall_icon4", "wall_change4", "cab_icon", "cab_change", "chair_icon4", "chair_change4", "floor_icon5", "floor_change5", "frij_icon", "frij_change", "painting_icon5", "painting_change5" };

    void Start () {
        // Marks lockIcon_kh0 as bought on every start, so locks always unlocks Sign[0].
        PlayerPrefs.SetInt("lockIcon_kh0", 1);
        // Shows the saved coin count. PlayerPrefs.GetInt returns 0 when the key has never been
        // written.
        Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
        GameObject bg_sound = GameObject.Find("bg_sound");
        if (bg_sound != null) {
            bg_sound.GetComponent<AudioSource>().mute = false;
        }
        // The six restore blocks run in chain order. Each placed item hides its own sign and
        // enables the next item's sign. Example: with wall and cab both placed, the wall block
        // enables Cab_sign and the cab block then hides it again and enables chair_sign, so only
        // the first unplaced item's sign stays on.
        if (PlayerPrefs.GetInt("wall_icon4") == 1) {
            Helper.Instance.enable_disable_objects(Wall_sign, false, 0);
            Helper.Instance.enable_disable_objects(Cab_sign, true, 0);
            Wall.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("wall_change4") != null) {
                // The saved name is compared with every sprite in the array. On a match the sprite
                // is applied and the object is activated. If nothing matches, the object keeps its
                // scene sprite and active state, but its collider stays enabled.
                for (int i = 0; i < wall_list.Length; i++) {
                    if (PlayerPrefs.GetString("wall_change4") == wall_list[i].name) {
                        Wall.GetComponent<SpriteRenderer>().sprite = wall_list[i];
                        Wall.SetActive(true);
                        Debug.Log(Wall.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("cab_icon") == 1) {
            Helper.Instance.enable_disable_objects(Cab_sign, false, 0);
            Helper.Instance.enable_disable_objects(chair_sign, true, 0);
            Cab.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("cab_change") != null) {
                for (int i = 0; i < cab_list.Length; i++) {
                    if (PlayerPrefs.GetString("cab_change") == cab_list[i].name) {
                        Cab.GetComponent<SpriteRenderer>().sprite = cab_list[i];
                        Cab.SetActive(true);
                        Debug.Log(Cab.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("chair_icon4") == 1) {
            Helper.Instance.enable_disable_objects(chair_sign, false, 0);
            Helper.Instance.enable_disable_objects(Floor_sign, true, 0);
            Chair.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("chair_change4") != null) {
                for (int i = 0; i < chair_list.Length; i++) {
                    if (PlayerPrefs.GetString("chair_change4") == chair_list[i].name) {
                        Chair.GetComponent<SpriteRenderer>().sprite = chair_list[i];
                        Chair.SetActive(true);
                        Debug.Log(Chair.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("floor_icon5") == 1) {
            Helper.Instance.enable_disable_objects(Floor_sign, false, 0);
            Helper.Instance.enable_disable_objects(Frij_sign, true, 0);
            Floor.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("floor_change5") != null) {
                for (int i = 0; i < floor_list.Length; i++) {
                    if (PlayerPrefs.GetString("floor_change5") == floor_list[i].name) {
                        Floor.GetComponent<SpriteRenderer>().sprite = floor_list[i];
                        Floor.SetActive(true);
                        Debug.Log(Floor.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        // Placing Frij passes the chain on to the painting. Painting is the last link, so its
        // block below only hides its own sign.
        if (PlayerPrefs.GetInt("frij_icon") == 1) {
            Helper.Instance.enable_disable_objects(Frij_sign, false, 0);
            Helper.Instance.enable_disable_objects(Painting_sign, true, 0);
            Frij.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("frij_change") != null) {
                for (int i = 0; i < frij_list.Length; i++) {
                    if (PlayerPrefs.GetString("frij_change") == frij_list[i].name) {
                        Frij.GetComponent<SpriteRenderer>().sprite = frij_list[i];
                        Frij.SetActive(true);
                        Debug.Log(Frij.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("painting_icon5") == 1) {
            Helper.Instance.enable_disable_objects(Painting_sign, false, 0);
            Painting.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("painting_change5") != null) {
                for (int i = 0; i < painting_list.Length; i++) {
                    if (PlayerPrefs.GetString("painting_change5") == painting_list[i].name) {
                        Painting.GetComponent<SpriteRenderer>().sprite = painting_list[i];
                        Painting.SetActive(true);
                        Debug.Log(Painting.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        // Started after the restore blocks, so the lock overlays are cleared 0.2 s after the items
        // are back in place.
        StartCoroutine("locks");
    }
    /// <summary>
    /// For each bought lock, disables the overlay child's button, renderer and collider. It then
    /// enables the button on the overlay's parent, which is Sign[i] itself. Every Sign needs at
    /// least three children, or GetChild(2) throws.
    /// </summary>
    IEnumerator locks() {
        yield return new WaitForSeconds(0.2f);
        for (int i = 0; i < Sign.Length; i++) {
            if (PlayerPrefs.GetInt("lockIcon_kh" + i) == 1) {
                Sign[i].transform.GetChild(2).GetComponent<tk2dButton>().enabled = false;
                Sign[i].transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
                Sign[i].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                Sign[i].transform.GetChild(2).parent.GetComponent<tk2dButton>().enabled = true;
            }
        }
    }
    /// <summary>
    /// After 0.2 s, makes the wall sign's button and the wall collider usable again and hides girl.
    /// </summary>
    IEnumerator ok() {
        yield return new WaitForSeconds(0.2f);
        Wall_sign.GetComponent<tk2dButton>().enabled = true;
        Wall.GetComponent<BoxCollider>().enabled = true;
        girl.SetActive(false);
    }
    private void Update() {
        // Escape also stands for the Android back button in Unity, so either one returns to the
        // selection scene.
        if (Input.GetKey(KeyCode.Escape)) {
            Application.LoadLevel("selection");
        }
    }
    /// <summary>
    /// Panel numbers are 1 wall, 2 cab, 3 chair, 4 floor, 5 Frij and 6 painting; any other number
    /// does nothing. Example: panel_open(3) with the flag false hides every panel, disables every
    /// item collider and shows chair_panel. Calling panel_open(3) again clears the flag and hides
    /// chair_panel, but the colliders stay off until Ok or ok1 runs.
    /// </summary>
    public void panel_open(int panel) {
        if (panel == 1) {
            if (list_on_check == false) {
                Debug.Log(list_on_check);
                list_on_check = true;
                // All panels are closed before one is shown, so only one is visible when opened
                // from the false state. Colliders are turned off so taps on the panel do not reach
                // the items behind it.
                close_all_panel();
                close_all_colider();
                wall_panel.SetActive(true);
            } else if (list_on_check == true) {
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
                cab_panel.SetActive(true);
            } else if (list_on_check == true) {
                list_on_check = false;
                cab_panel.SetActive(false);
            }
        }
        if (panel == 3) {
            if (list_on_check == false) {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
                chair_panel.SetActive(true);
            } else if (list_on_check == true) {
                list_on_check = false;
                chair_panel.SetActive(false);
            }
        }
        if (panel == 4) {
            if (list_on_check == false) {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
                Floor_panel.SetActive(true);
            } else if (list_on_check == true) {
                list_on_check = false;
                Floor_panel.SetActive(false);
            }
        }
        if (panel == 5) {
            if (list_on_check == false) {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
                frij_panel.SetActive(true);
            } else if (list_on_check == true) {
                list_on_check = false;
                frij_panel.SetActive(false);
            }
        }
        if (panel == 6) {
            if (list_on_check == false) {
                Debug.Log(list_on_check);
                list_on_check = true;
                close_all_panel();
                close_all_colider();
                painting_panel.SetActive(true);
            } else if (list_on_check == true) {
                list_on_check = false;
                painting_panel.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Colliders come back at once, and the panels close only after 0.2 s. This gap lets the tap
    /// that started this coroutine finish before the panels disappear.
    /// </summary>
    IEnumerator Ok() {
        Wall.GetComponent<BoxCollider>().enabled = true;
        Cab.GetComponent<BoxCollider>().enabled = true;
        Chair.GetComponent<BoxCollider>().enabled = true;
        Floor.GetComponent<BoxCollider>().enabled = true;
        Frij.GetComponent<BoxCollider>().enabled = true;
        Painting.GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        list_on_check = false;
        close_all_panel();
    }
    void close_all_panel() {
        wall_panel.SetActive(false);
        cab_panel.SetActive(false);
        chair_panel.SetActive(false);
        Floor_panel.SetActive(false);
        frij_panel.SetActive(false);
        painting_panel.SetActive(false);
    }
    /// <summary>
    /// Shared by panel_open for every panel number. Only Ok and ok1 re-enable these six colliders.
    /// </summary>
    void close_all_colider() {
        Wall.GetComponent<BoxCollider>().enabled = false;
        Cab.GetComponent<BoxCollider>().enabled = false;
        Chair.GetComponent<BoxCollider>().enabled = false;
        Floor.GetComponent<BoxCollider>().enabled = false;
        Frij.GetComponent<BoxCollider>().enabled = false;
        Painting.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Random.Range with int arguments leaves out the upper bound, so start_point is 1, 2 or 3.
    /// That picks one of three start points off screen, and from there the wall tweens over 0.5 s
    /// to its fixed place.
    /// </summary>
    public void Wall_list(int i) {
        int start_point = Random.Range(1, 4);
        // The panel is kept open so the player can try another sprite straight away. Each pick
        // replays the tween and overwrites the saved name.
        wall_panel.SetActive(true);
        Wall_sign.SetActive(false);
        if (start_point == 1) { Wall.transform.localPosition = new Vector2(-10, 0); }
        if (start_point == 2) { Wall.transform.localPosition = new Vector2(-0.2887959f, 2); }
        if (start_point == 3) { Wall.transform.localPosition = new Vector2(10, 0); }
        Wall.transform.DOLocalMove(new Vector2(1.24f, 0.87f), 0.5f);
        // i comes from the panel button and must be a valid index into wall_list, or this line
        // throws.
        Wall.GetComponent<SpriteRenderer>().sprite = wall_list[i];
        PlayerPrefs.SetInt("wall_icon4", 1);
        // The sprite's name is saved, not i, because Start matches by name.
        PlayerPrefs.SetString("wall_change4", Wall.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(Wall.GetComponent<SpriteRenderer>().sprite.name);
        // GameObject.Find only finds active objects, so wall_sparkle must be active in the scene
        // or the GetComponent call throws.
        GameObject.Find("wall_sparkle").GetComponent<ParticleSystem>().Play();
        // Cab_sign is passed on only while Cab has no sprite yet, so replacing the wall a second
        // time does not bring back an already-used sign.
        if (Cab.GetComponent<SpriteRenderer>().sprite == null) {
            Helper.Instance.enable_disable_objects(Cab_sign, true, 1.5f);
        }
    }
    /// <summary>
    /// Works like Wall_list for the cab. It starts from the left, from below or from the right,
    /// plays bed_sparkle, and passes the chain to chair_sign.
    /// </summary>
    public void Cab_list1(int i) {
        int start_point = Random.Range(1, 4);
        cab_panel.SetActive(true);
        Cab_sign.SetActive(false);
        if (start_point == 1) { Cab.transform.localPosition = new Vector2(-10, 0); }
        if (start_point == 2) { Cab.transform.localPosition = new Vector2(0, -12); }
        if (start_point == 3) { Cab.transform.localPosition = new Vector2(10, 0); }
        Cab.transform.DOLocalMove(new Vector2(1.440001f, -0.05f), 0.5f);
        Cab.GetComponent<SpriteRenderer>().sprite = cab_list[i];
        PlayerPrefs.SetInt("cab_icon", 1);
        PlayerPrefs.SetString("cab_change", Cab.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(Cab.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("bed_sparkle").GetComponent<ParticleSystem>().Play();
        if (Chair.GetComponent<SpriteRenderer>().sprite == null) {
            Helper.Instance.enable_disable_objects(chair_sign, true, 1.5f);
        }
    }
    /// <summary>
    /// Same pattern as Wall_list for the chair. Here start point 3 is above the screen at (0, 10)
    /// instead of on the right. It passes the chain to Floor_sign.
    /// </summary>
    public void Chair_list1(int i) {
        int start_point = Random.Range(1, 4);
        chair_panel.SetActive(true);
        chair_sign.SetActive(false);
        if (start_point == 1) { Chair.transform.localPosition = new Vector2(-10, 0); }
        if (start_point == 2) { Chair.transform.localPosition = new Vector2(0, -12); }
        if (start_point == 3) { Chair.transform.localPosition = new Vector2(0, 10); }
        Chair.transform.DOLocalMove(new Vector2(-1.35f, -2.02f), 0.5f);
        Chair.GetComponent<SpriteRenderer>().sprite = chair_list[i];
        PlayerPrefs.SetInt("chair_icon4", 1);
        PlayerPrefs.SetString("chair_change4", Chair.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(Chair.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("chair_sparkle").GetComponent<ParticleSystem>().Play();
        if (Floor.GetComponent<SpriteRenderer>().sprite == null) {
            Helper.Instance.enable_disable_objects(Floor_sign, true, 1.5f);
        }
    }
    /// <summary>
    /// Same pattern as Wall_list for the floor. It passes the chain to Frij_sign while Frij has no
    /// sprite.
    /// </summary>
    public void Floor_list1(int i) {
        int start_point = Random.Range(1, 4);
        Floor_panel.SetActive(true);
        Floor_sign.SetActive(false);
        if (start_point == 1) { Floor.transform.localPosition = new Vector2(-10, 0); }
        if (start_point == 2) { Floor.transform.localPosition = new Vector2(0, -12); }
        if (start_point == 3) { Floor.transform.localPosition = new Vector2(10, 0); }
        Floor.transform.DOLocalMove(new Vector2(1.23f, -2.27f), 0.5f);
        Floor.GetComponent<SpriteRenderer>().sprite = floor_list[i];
        PlayerPrefs.SetInt("floor_icon5", 1);
        PlayerPrefs.SetString("floor_change5", Floor.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(Floor.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("floor_sparkle").GetComponent<ParticleSystem>().Play();
        if (Frij.GetComponent<SpriteRenderer>().sprite == null) {
            Helper.Instance.enable_disable_objects(Frij_sign, true, 1.5f);
        }
    }
    /// <summary>
    /// Same pattern as Wall_list for Frij. It also swaps the frij_shado object's sprite so the
    /// shadow matches the chosen Frij. It passes the chain to Painting_sign.
    /// </summary>
    public void Frij_list1(int i) {
        int start_point = Random.Range(1, 4);
        frij_panel.SetActive(true);
        Frij_sign.SetActive(false);
        if (start_point == 1) { Frij.transform.localPosition = new Vector2(-10, 0); }
        if (start_point == 2) { Frij.transform.localPosition = new Vector2(0, -12); }
        if (start_point == 3) { Frij.transform.localPosition = new Vector2(0, 10); }
        Frij.transform.DOLocalMove(new Vector2(4.94f, -0.43f), 0.5f);
        Frij.GetComponent<SpriteRenderer>().sprite = frij_list[i];
        PlayerPrefs.SetInt("frij_icon", 1);
        PlayerPrefs.SetString("frij_change", Frij.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(Frij.GetComponent<SpriteRenderer>().sprite.name);
        // Uses i again, so shadow k in frig_shado belongs to Frij sprite k.
        GameObject.Find("frij_shado").GetComponent<SpriteRenderer>().sprite = frig_shado[i];
        GameObject.Find("frji_sparkle").GetComponent<ParticleSystem>().Play();
        if (Painting.GetComponent<SpriteRenderer>().sprite == null) {
            Helper.Instance.enable_disable_objects(Painting_sign, true, 1.5f);
        }
    }
    /// <summary>
    /// The last item in the chain, so no sign is enabled afterwards.
    /// </summary>
    public void Painting_list1(int i) {
        int start_point = Random.Range(1, 4);
        painting_panel.SetActive(true);
        Painting_sign.SetActive(false);
        if (start_point == 1) { Painting.transform.localPosition = new Vector2(-10, 0); }
        if (start_point == 2) { Painting.transform.localPosition = new Vector2(0, -12); }
        if (start_point == 3) { Painting.transform.localPosition = new Vector2(0, 10); }
        Painting.transform.DOLocalMove(new Vector2(-2.35f, 1.28f), 0.5f);
        Painting.GetComponent<SpriteRenderer>().sprite = painting_list[i];
        PlayerPrefs.SetInt("painting_icon5", 1);
        PlayerPrefs.SetString("painting_change5", Painting.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(Painting.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("painting_sparkle").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Writes the int 0 under every key in prefnames. The GetInt(...) == 1 checks in Start then
    /// fail for all six items, and none is restored.
    /// </summary>
    void restat() {
        for (int i = 0; i < prefnames.Length; i++) {
            PlayerPrefs.SetInt(prefnames[i], 0);
            Debug.Log(PlayerPrefs.GetInt(prefnames[i]));
            Debug.Log(PlayerPrefs.GetString(prefnames[i] + "player pref name"));
        }
    }
    /// <summary>
    /// The cancel path of the purchase panel. After 0.3 s it hides the panel and gives back the
    /// lock's button and collider that LockIcon took away.
    /// </summary>
    IEnumerator Close() {
        yield return new WaitForSeconds(0.3f);
        Purchaze_Pannel.SetActive(false);
        GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = true;
        GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = true;
    }
    IEnumerator Coin() {
        // Subtracts the price shown on Coin_purchazed from revenue. Example: revenue 2500 and
        // price "1000" leave 1500. int.Parse throws a FormatException if the price text is not a
        // whole number.
        PlayerPrefs.SetInt("revenue", PlayerPrefs.GetInt("revenue") - int.Parse(Coin_purchazed.GetComponent<tk2dTextMesh>().text));
        Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
        // The lock object's name is used as the PlayerPrefs key, which is what locks reads. A lock
        // named lockIcon_kh3 is therefore restored as Sign[3] on the next start.
        PlayerPrefs.SetInt(GetName._currentObj, 1);
        // The parent's button must be enabled before the lock is deactivated, because
        // GameObject.Find cannot find inactive objects afterwards.
        GameObject.Find(GetName._currentObj).transform.parent.GetComponent<tk2dButton>().enabled = true;
        GameObject.Find(GetName._currentObj).SetActive(false);
        yield return new WaitForSeconds(0.3f);
        Purchaze_Pannel.SetActive(false);
        // The purchase sound plays only if an active object named done exists.
        GameObject done = GameObject.Find("done");
        if (done != null) {
            done.GetComponent<AudioSource>().Play();
        }
        yield return new WaitForSeconds(0.3f);
    }
    IEnumerator Video() {
        yield return new WaitForSeconds(0.3f);
    }
    /// <summary>
    /// Tells GameManager that the mini game was entered from "Kitchen", then loads the main scene
    /// after 0.3 s. Start unmutes bg_sound again when this scene is loaded.
    /// </summary>
    IEnumerator Miniegame() {
        GameManager.Instance.Scene_mini = "Kitchen";
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("main");
        GameObject bg_sound = GameObject.Find("bg_sound");
        if (bg_sound != null) {
            bg_sound.GetComponent<AudioSource>().mute = true;
        }
    }

    /// <summary>
    /// Opens the purchase panel and turns the tapped lock's button and collider off, so it cannot
    /// be tapped twice while the panel shows. For the locks kh2 to kh8 the price is set to 1000.
    /// The panel's buy button then runs Coin.
    /// </summary>
    IEnumerator LockIcon() {
        // Every lock gets the panel and loses its button and collider here. Any name outside kh2
        // to kh8, such as lockIcon_kh1, keeps whatever price text the panel already shows.
        yield return new WaitForSeconds(0.2f);
        Purchaze_Pannel.SetActive(true);
        GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
        GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        if (GetName._currentObj == "lockIcon_kh2") {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_kh3") {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_kh4") {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_kh5") {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_kh6") {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_kh7") {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_kh8") {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
    }
    /// <summary>
    /// Runs when a purchase cannot be made. After 0.2 s it hides Not_Purched, waits 0.5 s, turns
    /// all item colliders on, and after another 0.2 s closes the panels. The lock becomes tappable
    /// again about 0.9 s after the start.
    /// </summary>
    IEnumerator ok1() {
        yield return new WaitForSeconds(0.2f);
        Not_Purched.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        Wall.GetComponent<BoxCollider>().enabled = true;
        Cab.GetComponent<BoxCollider>().enabled = true;
        Chair.GetComponent<BoxCollider>().enabled = true;
        Floor.GetComponent<BoxCollider>().enabled = true;
        Frij.GetComponent<BoxCollider>().enabled = true;
        Painting.GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        list_on_check = false;
        close_all_panel();
        GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = true;
        GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = true;
    }
}
