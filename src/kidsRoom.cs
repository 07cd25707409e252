/*
 * Runs a room-decorating scene with seven item slots, each with a sprite array, a picker panel, a
 * sign and a room object. Start restores every slot whose flag key in PlayerPrefs is 1, matching
 * the saved sprite name against that slot's array, and each restored slot shows the next slot's
 * sign, so slots unlock in a fixed wall-to-toy order. panel_open toggles the picker panels and
 * switches off the item colliders. The *_list methods slide a chosen sprite in, save it and reveal
 * the next sign. Sign lock state and a coin balance under "revenue" also live in PlayerPrefs, and
 * coroutines spend coins, close the purchase panel, and restore colliders and list_on_check.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class kidsRoom : MonoBehaviour
{
    private bool list_on_check;
    /// <summary>
    /// Each *_list method takes an index into its array, and Start finds the saved sprite by name
    /// in the same array, so names within one array should differ.
    /// </summary>
    public Sprite[] toy_list;
    public Sprite[] clost_list;
    public Sprite[] floor_list;
    public Sprite[] table_list;
    public Sprite[] bed_list;
    public Sprite[] wall_list;
    public Sprite[] Painting_list;
    public GameObject toy_panel;
    public GameObject Clost_panel;
    public GameObject Floor_panel;
    public GameObject table_panel;
    public GameObject bed_panel;
    public GameObject wall_panel;
    public GameObject painting_panel;
    public GameObject Wall_sign;
    public GameObject Bed_sign;
    public GameObject Clost_sign;
    public GameObject Floor_sign;
    public GameObject Painting_sign;
    public GameObject Table_sign;
    public GameObject Toy_sign;
    public GameObject Wall;
    public GameObject Bed;
    public GameObject Toy;
    public GameObject Clost;
    public GameObject Painting;
    public GameObject Table;
    public GameObject Floor;
    public GameObject girl;
    public GameObject pop;
    public GameObject text;
    /// <summary>
    /// Counts praise plays in Ok. It stays between 0 and 3 and drops back to 0 after the third
    /// sound.
    /// </summary>
    private int praise_count;
    public GameObject Coin_text;
    /// <summary>
    /// Sign[i] is unlocked by the PlayerPrefs key "lockIcon_kd" followed by i, and locks treats
    /// child 2 of each entry as its lock overlay.
    /// </summary>
    public GameObject[] Sign;
    public GameObject Purchaze_Pannel;
    /// <summary>
    /// Coin parses this label's text as the price, so it must hold a plain integer or int.Parse
    /// throws.
    /// </summary>
    public GameObject Coin_purchazed;
    public GameObject Not_Purched;
    public GameObject Purched_text;
    /// <summary>
    /// Seven pairs of a slot flag key and a sprite-name key, the same keys Start reads and the
    /// *_list methods write; restat walks this array.
    /// </summary>
    private string[] prefnames = new string[]
    {
        "wall_icon3",
        "wall_change3",
        "bed_icon2",
        "bed_change2",
        "clost_icon2",
        "clost_change2",
        "floor_icon3",
        "floor_change3",
        "painting_icon3",
        "painting_change3",
        "table_icon3",
        "table_change3",
        "toy_icon",
        "toy_change"
    };

    private void Start()
    {
        // Marks lock index 0 as unlocked on every load, so locks always opens Sign[0] once the
        // scene starts.
        PlayerPrefs.SetInt("lockIcon_kd0", 1);       
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run shows a balance of 0.
        this.Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
        // Unmutes the background sound found by name, undoing the mute that Miniegame applies
        // before leaving. If no object named bg_sound exists, nothing changes.
        GameObject bg_sound = GameObject.Find("bg_sound");
        if (bg_sound != null)
        {
            bg_sound.GetComponent<AudioSource>().mute = false;
        }
        // Each slot block runs only when its flag is 1, and the blocks run in chain order.
        // Example: with wall_icon3 and bed_icon2 both 1, the wall block shows Bed_sign, then the
        // bed block hides it again and shows Clost_sign, so only the first unfilled slot's sign
        // stays on.
        if (PlayerPrefs.GetInt("wall_icon3") == 1)
        {
            Helper.Instance.enable_disable_objects(this.Wall_sign, false, 0f);
            Helper.Instance.enable_disable_objects(this.Bed_sign, true, 0f);
            this.Wall.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("wall_change3") != null)
            {
                for (int i = 0; i < this.wall_list.Length; i++)
                {
                    // The loop does not stop at a match, so the last sprite with the saved name
                    // wins. With no match, the sprite placed in the scene stays and the object's
                    // active state is left unchanged.
                    if (PlayerPrefs.GetString("wall_change3") == this.wall_list[i].name)
                    {
                        this.Wall.GetComponent<SpriteRenderer>().sprite = this.wall_list[i];
                        this.Wall.SetActive(true);
                        Debug.Log(this.Wall.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("bed_icon2") == 1)
        {
            Helper.Instance.enable_disable_objects(this.Bed_sign, false, 0f);
            Helper.Instance.enable_disable_objects(this.Clost_sign, true, 0f);
            this.Bed.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("bed_change2") != null)
            {
                for (int i = 0; i < this.bed_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("bed_change2") == this.bed_list[i].name)
                    {
                        this.Bed.GetComponent<SpriteRenderer>().sprite = this.bed_list[i];
                        this.Bed.SetActive(true);
                        Debug.Log(this.Bed.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("clost_icon2") == 1)
        {
            Helper.Instance.enable_disable_objects(this.Clost_sign, false, 0f);
            Helper.Instance.enable_disable_objects(this.Floor_sign, true, 0f);
            this.Clost.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("clost_change2") != null)
            {
                for (int i = 0; i < this.clost_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("clost_change2") == this.clost_list[i].name)
                    {
                        this.Clost.GetComponent<SpriteRenderer>().sprite = this.clost_list[i];
                        this.Clost.SetActive(true);
                        Debug.Log(this.Clost.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("floor_icon3") == 1)
        {
            Helper.Instance.enable_disable_objects(this.Floor_sign, false, 0f);
            Helper.Instance.enable_disable_objects(this.Painting_sign, true, 0f);
            this.Floor.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("floor_change3") != null)
            {
                for (int i = 0; i < this.floor_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("floor_change3") == this.floor_list[i].name)
                    {
                        this.Floor.GetComponent<SpriteRenderer>().sprite = this.floor_list[i];
                        this.Floor.SetActive(true);
                        Debug.Log(this.Floor.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("painting_icon3") == 1)
        {
            Helper.Instance.enable_disable_objects(this.Painting_sign, false, 0f);
            Helper.Instance.enable_disable_objects(this.Table_sign, true, 0f);
            this.Painting.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("painting_change3") != null)
            {
                for (int i = 0; i < this.Painting_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("painting_change3") == this.Painting_list[i].name)
                    {
                        this.Painting.GetComponent<SpriteRenderer>().sprite = this.Painting_list[i];
                        this.Painting.SetActive(true);
                        Debug.Log(this.Painting.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("table_icon3") == 1)
        {
            Helper.Instance.enable_disable_objects(this.Table_sign, false, 0f);
            Helper.Instance.enable_disable_objects(this.Toy_sign, true, 0f);
            this.Table.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("table_change3") != null)
            {
                for (int i = 0; i < this.table_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("table_change3") == this.table_list[i].name)
                    {
                        this.Table.GetComponent<SpriteRenderer>().sprite = this.table_list[i];
                        this.Table.SetActive(true);
                        Debug.Log(this.Table.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        // Toy is the last slot in the chain, so this block has no next sign to show.
        if (PlayerPrefs.GetInt("toy_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(this.Toy_sign, false, 0f);
            this.Toy.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("toy_change") != null)
            {
                for (int i = 0; i < this.toy_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("toy_change") == this.toy_list[i].name)
                    {
                        this.Toy.GetComponent<SpriteRenderer>().sprite = this.toy_list[i];
                        this.Toy.SetActive(true);
                        Debug.Log(this.Toy.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        // Started by its name as a string, so renaming locks means updating this string as well.
        StartCoroutine("locks");
    }

    private IEnumerator locks()
    {
        // The 0.2 s wait makes the lock loop run after the Start calls of the scene's first frame,
        // including the lockIcon_kd0 write above.
        yield return new WaitForSeconds(0.2f);
        for (int i = 0; i < this.Sign.Length; i++)
        {
            // Example: i = 2 reads lockIcon_kd2. When it is 1, child 2 of Sign[2] loses its
            // button, sprite and collider, and Sign[2]'s own tk2dButton is enabled so taps reach
            // the sign.
            if (PlayerPrefs.GetInt("lockIcon_kd" + i) == 1)
            {
                this.Sign[i].transform.GetChild(2).GetComponent<tk2dButton>().enabled = false;
                this.Sign[i].transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
                this.Sign[i].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                // GetChild(2).parent is Sign[i] itself.
                this.Sign[i].transform.GetChild(2).parent.GetComponent<tk2dButton>().enabled = true;
            }
        }
    }

    private IEnumerator ok()
    {
        // After 0.2 s, makes the wall sign tappable again, enables only the wall collider and
        // hides girl.
        yield return new WaitForSeconds(0.2f);
        this.Wall_sign.GetComponent<tk2dButton>().enabled = true;
        this.Wall.GetComponent<BoxCollider>().enabled = true;
        this.girl.SetActive(false);
    }

    private void Update()
    {
        // GetKey is true on every frame the key is held, so LoadLevel may be called on several
        // frames before the scene changes. On Android the back button arrives as Escape.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("selection");
        }
    }

    /// <summary>
    /// panel selects the category: 1 wall, 2 bed, 3 wardrobe, 4 floor, 5 painting, 6 table, 7
    /// toy. list_on_check is shared by all seven. While it is false, a tap closes every panel,
    /// turns off all item colliders and opens that panel. While it is true, a tap only closes that
    /// panel and clears the flag.
    /// </summary>
    public void panel_open(int panel)
    {
        // Numbers outside 1 to 7 match no branch and change nothing. Because the flag is shared,
        // tapping another number while a panel is open only hides the other panel. With the wall
        // panel open, tapping 2 clears the flag and leaves the wall panel up; a second tap on 2
        // closes it and opens the bed panel.
        if (panel == 1)
        {
            if (!this.list_on_check)
            {
                Debug.Log(this.list_on_check);
                this.list_on_check = true;
                this.close_all_panel();
                // Ok and ok1 turn all seven item colliders back on; Start and ok re-enable single
                // ones.
                this.close_all_colider();
                this.wall_panel.SetActive(true);
            }
            else
            {
                this.list_on_check = false;
                this.wall_panel.SetActive(false);
            }
        }
        if (panel == 2)
        {
            if (!this.list_on_check)
            {
                Debug.Log(this.list_on_check);
                this.list_on_check = true;
                this.close_all_panel();
                this.close_all_colider();
                this.bed_panel.SetActive(true);
            }
            else
            {
                this.list_on_check = false;
                this.bed_panel.SetActive(false);
            }
        }
        if (panel == 3)
        {
            if (!this.list_on_check)
            {
                Debug.Log(this.list_on_check);
                this.list_on_check = true;
                this.close_all_panel();
                this.close_all_colider();
                this.Clost_panel.SetActive(true);
            }
            else
            {
                this.list_on_check = false;
                this.Clost_panel.SetActive(false);
            }
        }
        if (panel == 4)
        {
            if (!this.list_on_check)
            {
                Debug.Log(this.list_on_check);
                this.list_on_check = true;
                this.close_all_panel();
                this.close_all_colider();
                this.Floor_panel.SetActive(true);
            }
            else
            {
                this.list_on_check = false;
                this.Floor_panel.SetActive(false);
            }
        }
        if (panel == 5)
        {
            if (!this.list_on_check)
            {
                Debug.Log(this.list_on_check);
                this.list_on_check = true;
                this.close_all_panel();
                this.close_all_colider();
                this.painting_panel.SetActive(true);
            }
            else
            {
                this.list_on_check = false;
                this.painting_panel.SetActive(false);
            }
        }
        if (panel == 6)
        {
            if (!this.list_on_check)
            {
                Debug.Log(this.list_on_check);
                this.list_on_check = true;
                this.close_all_panel();
                this.close_all_colider();
                this.table_panel.SetActive(true);
            }
            else
            {
                this.list_on_check = false;
                this.table_panel.SetActive(false);
            }
        }
        if (panel == 7)
        {
            if (!this.list_on_check)
            {
                Debug.Log(this.list_on_check);
                this.list_on_check = true;
                this.close_all_panel();
                this.close_all_colider();
                this.toy_panel.SetActive(true);
            }
            else
            {
                this.list_on_check = false;
                this.toy_panel.SetActive(false);
            }
        }
    }

    /// <summary>
    /// praise_count cycles 1, 2, 3, then back to 0, so the three praise sounds play in turn, one
    /// per call. Each name is looked up with GameObject.Find, so each sound object must be active
    /// in the scene.
    /// </summary>
    private IEnumerator Ok()
    {
        this.praise_count++;
        if (this.praise_count == 1)
        {
            GameObject.Find("amazing (1)").GetComponent<AudioSource>().Play();
        }
        if (this.praise_count == 2)
        {
            GameObject.Find("cool (1)").GetComponent<AudioSource>().Play();
        }
        if (this.praise_count == 3)
        {
            GameObject.Find("perfect_02 (1)").GetComponent<AudioSource>().Play();
            this.praise_count = 0;
        }
        // Puts back the colliders that panel_open switched off, so the items respond again during
        // the 0.2 s before the panels close.
        this.Wall.GetComponent<BoxCollider>().enabled = true;
        this.Bed.GetComponent<BoxCollider>().enabled = true;
        this.Clost.GetComponent<BoxCollider>().enabled = true;
        this.Floor.GetComponent<BoxCollider>().enabled = true;
        this.Painting.GetComponent<BoxCollider>().enabled = true;
        this.Table.GetComponent<BoxCollider>().enabled = true;
        this.Toy.GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        // Clearing the flag means the next panel_open tap opens a panel rather than treating one
        // as already open.
        this.list_on_check = false;
        this.close_all_panel();
    }

    /// <summary>
    /// Hides all seven panels without touching list_on_check, so each caller must set the flag
    /// itself.
    /// </summary>
    private void close_all_panel()
    {
        this.wall_panel.SetActive(false);
        this.bed_panel.SetActive(false);
        this.Clost_panel.SetActive(false);
        this.Floor_panel.SetActive(false);
        this.painting_panel.SetActive(false);
        this.table_panel.SetActive(false);
        this.toy_panel.SetActive(false);
    }

    /// <summary>
    /// Stops taps on the seven room items while a picker panel is open.
    /// </summary>
    private void close_all_colider()
    {
        this.Wall.GetComponent<BoxCollider>().enabled = false;
        this.Bed.GetComponent<BoxCollider>().enabled = false;
        this.Clost.GetComponent<BoxCollider>().enabled = false;
        this.Floor.GetComponent<BoxCollider>().enabled = false;
        this.Painting.GetComponent<BoxCollider>().enabled = false;
        this.Table.GetComponent<BoxCollider>().enabled = false;
        this.Toy.GetComponent<BoxCollider>().enabled = false;
    }

    public void Wall_list(int i)
    {
        // The null-conditional call skips the ad when DXAdTool.Instance is null.
        DXAdTool.Instance?.ShowTouchInsertAd();
        // The integer overload excludes the maximum, so start_point is 1, 2 or 3. Each value
        // picks one off-screen start point.
        int start_point = Random.Range(1, 4);
        // The wall panel stays open and the wall sign is hidden. i must lie within wall_list or
        // the array access throws.
        this.wall_panel.SetActive(true);
        this.Wall_sign.SetActive(false);
        if (start_point == 1)
        {
            this.Wall.transform.localPosition = new Vector2(-10f, 0f);
        }
        if (start_point == 2)
        {
            this.Wall.transform.localPosition = new Vector2(-0.2887959f, 2f);
        }
        if (start_point == 3)
        {
            this.Wall.transform.localPosition = new Vector2(10f, 0f);
        }
        // DOTween moves the wall over 0.5 s from the chosen start to its resting local position.
        // The sprite is set right after, in the same frame, so the new image is what slides in.
        this.Wall.transform.DOLocalMove(new Vector2(1.24f, 0.830f), 0.5f, false);
        this.Wall.GetComponent<SpriteRenderer>().sprite = this.wall_list[i];
        // These two writes are what Start reads on the next load. The saved value is the sprite's
        // name, not i, so reordering wall_list keeps saved choices.
        PlayerPrefs.SetInt("wall_icon3", 1);
        PlayerPrefs.SetString("wall_change3", this.Wall.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(this.Wall.GetComponent<SpriteRenderer>().sprite.name);
        // GameObject.Find only returns active objects, so wall_sparkle must be active or
        // GetComponent is called on null.
        GameObject.Find("wall_sparkle").GetComponent<ParticleSystem>().Play();
        // The bed sign is shown, with a 1.5 s delay argument, only while Bed has no sprite.
        // Changing the wall again after a bed is picked leaves the bed sign hidden.
        if (this.Bed.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(this.Bed_sign, true, 1.5f);
        }
    }

    public void Bed_list(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        // Same steps as Wall_list, with the bed's own start points and resting position.
        int start_point = Random.Range(1, 4);
        this.bed_panel.SetActive(true);
        this.Bed_sign.SetActive(false);
        if (start_point == 1)
        {
            this.Bed.transform.localPosition = new Vector2(-10f, 0f);
        }
        if (start_point == 2)
        {
            this.Bed.transform.localPosition = new Vector2(0f, -12f);
        }
        if (start_point == 3)
        {
            this.Bed.transform.localPosition = new Vector2(10f, 0f);
        }
        this.Bed.transform.DOLocalMove(new Vector2(1.61f, -1.24f), 0.5f, false);
        this.Bed.GetComponent<SpriteRenderer>().sprite = this.bed_list[i];
        PlayerPrefs.SetInt("bed_icon2", 1);
        PlayerPrefs.SetString("bed_change2", this.Bed.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(this.Bed.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("bed_sparkle").GetComponent<ParticleSystem>().Play();
        // Continues the chain to Clost_sign only while Clost has no sprite.
        if (this.Clost.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(this.Clost_sign, true, 1.5f);
        }
    }

    public void Clost_list1(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        // Same flow as the other *_list methods; start point 3 here begins on the y axis rather
        // than the x axis.
        int start_point = Random.Range(1, 4);
        this.Clost_panel.SetActive(true);
        this.Clost_sign.SetActive(false);
        if (start_point == 1)
        {
            this.Clost.transform.localPosition = new Vector2(-10f, 0f);
        }
        if (start_point == 2)
        {
            this.Clost.transform.localPosition = new Vector2(0f, -12f);
        }
        if (start_point == 3)
        {
            this.Clost.transform.localPosition = new Vector2(0f, 10f);
        }
        this.Clost.transform.DOLocalMove(new Vector2(-2.4f, -0.77f), 0.5f, false);
        this.Clost.GetComponent<SpriteRenderer>().sprite = this.clost_list[i];
        PlayerPrefs.SetInt("clost_icon2", 1);
        PlayerPrefs.SetString("clost_change2", this.Clost.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(this.Clost.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("clost_sparkle").GetComponent<ParticleSystem>().Play();
        // Continues the chain to Floor_sign only while Floor has no sprite.
        if (this.Floor.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(this.Floor_sign, true, 1.5f);
        }
    }

    public void Floor_list1(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        // Same flow for Floor, saved under floor_icon3 and floor_change3.
        int start_point = Random.Range(1, 4);
        this.Floor_panel.SetActive(true);
        this.Floor_sign.SetActive(false);
        if (start_point == 1)
        {
            this.Floor.transform.localPosition = new Vector2(-10f, 0f);
        }
        if (start_point == 2)
        {
            this.Floor.transform.localPosition = new Vector2(0f, -12f);
        }
        if (start_point == 3)
        {
            this.Floor.transform.localPosition = new Vector2(10f, 0f);
        }
        this.Floor.transform.DOLocalMove(new Vector2(1.27f, -2.38f), 0.5f, false);
        this.Floor.GetComponent<SpriteRenderer>().sprite = this.floor_list[i];
        PlayerPrefs.SetInt("floor_icon3", 1);
        PlayerPrefs.SetString("floor_change3", this.Floor.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(this.Floor.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("floor_sparkle").GetComponent<ParticleSystem>().Play();
        // Continues the chain to Painting_sign only while Painting has no sprite.
        if (this.Painting.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(this.Painting_sign, true, 1.5f);
        }
    }

    public void Painting_list1(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        // Same flow for Painting; it indexes Painting_list, so i must be within that array.
        int start_point = Random.Range(1, 4);
        this.painting_panel.SetActive(true);
        this.Painting_sign.SetActive(false);
        if (start_point == 1)
        {
            this.Painting.transform.localPosition = new Vector2(-10f, 0f);
        }
        if (start_point == 2)
        {
            this.Painting.transform.localPosition = new Vector2(0f, -12f);
        }
        if (start_point == 3)
        {
            this.Painting.transform.localPosition = new Vector2(0f, 10f);
        }
        this.Painting.transform.DOLocalMove(new Vector2(4.32f, 1.72f), 0.5f, false);
        this.Painting.GetComponent<SpriteRenderer>().sprite = this.Painting_list[i];
        PlayerPrefs.SetInt("painting_icon3", 1);
        PlayerPrefs.SetString("painting_change3", this.Painting.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(this.Painting.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("painting_sparkle").GetComponent<ParticleSystem>().Play();
        // Continues the chain to Table_sign only while Table has no sprite.
        if (this.Table.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(this.Table_sign, true, 1.5f);
        }
    }

    public void Table_list1(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        // Same flow for Table, saved under table_icon3 and table_change3.
        int start_point = Random.Range(1, 4);
        this.table_panel.SetActive(true);
        this.Table_sign.SetActive(false);
        if (start_point == 1)
        {
            this.Table.transform.localPosition = new Vector2(-10f, 0f);
        }
        if (start_point == 2)
        {
            this.Table.transform.localPosition = new Vector2(0f, -12f);
        }
        if (start_point == 3)
        {
            this.Table.transform.localPosition = new Vector2(0f, 10f);
        }
        this.Table.transform.DOLocalMove(new Vector2(1.35f, -2.27f), 0.5f, false);
        this.Table.GetComponent<SpriteRenderer>().sprite = this.table_list[i];
        PlayerPrefs.SetInt("table_icon3", 1);
        PlayerPrefs.SetString("table_change3", this.Table.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(this.Table.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("table_sparkle").GetComponent<ParticleSystem>().Play();
        // Continues the chain to Toy_sign only while Toy has no sprite.
        if (this.Toy.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(this.Toy_sign, true, 1.5f);
        }
    }

    public void Toy_list1(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        // Toy is last in the chain, so this method shows no further sign after applying the
        // sprite.
        int start_point = Random.Range(1, 4);
        this.toy_panel.SetActive(true);
        this.Toy_sign.SetActive(false);
        if (start_point == 1)
        {
            this.Toy.transform.localPosition = new Vector2(-10f, 0f);
        }
        if (start_point == 2)
        {
            this.Toy.transform.localPosition = new Vector2(0f, -12f);
        }
        if (start_point == 3)
        {
            this.Toy.transform.localPosition = new Vector2(0f, 10f);
        }
        this.Toy.transform.DOLocalMove(new Vector2(4.83f, -1.69f), 0.5f, false);
        this.Toy.GetComponent<SpriteRenderer>().sprite = this.toy_list[i];
        // Uses the keys toy_icon and toy_change, the same ones Start checks for the toy block.
        PlayerPrefs.SetInt("toy_icon", 1);
        PlayerPrefs.SetString("toy_change", this.Toy.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(this.Toy.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("toy_sparkle").GetComponent<ParticleSystem>().Play();
    }

    private void restat()
    {
        // Writes 0 under every key in prefnames. On the next load Start then finds no slot flag
        // equal to 1 and restores nothing; the two logs only print values read back.
        for (int i = 0; i < this.prefnames.Length; i++)
        {
            PlayerPrefs.SetInt(this.prefnames[i], 0);
            Debug.Log(PlayerPrefs.GetInt(this.prefnames[i]));
            Debug.Log(PlayerPrefs.GetString(this.prefnames[i] + "player pref name"));
        }
    }

    private IEnumerator Close()
    {
        // After 0.3 s, hides the purchase panel and re-enables the button and collider of the
        // object named by GetName._currentObj. That object must be active for GameObject.Find to
        // return it.
        yield return new WaitForSeconds(0.3f);
        this.Purchaze_Pannel.SetActive(false);
        GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = true;
        GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = true;
        
    }

    private IEnumerator Coin()
    {
        // Example: a revenue of 50 and a price label reading 20 store 30, and the balance label is
        // refreshed from the stored value.
        PlayerPrefs.SetInt("revenue", PlayerPrefs.GetInt("revenue") - int.Parse(this.Coin_purchazed.GetComponent<tk2dTextMesh>().text));
        this.Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
        // The bought object's name doubles as the PlayerPrefs key set to 1.
        PlayerPrefs.SetInt(GetName._currentObj, 1);
        // The parent's button is enabled before the object is deactivated, because GameObject.Find
        // cannot find it once it is inactive.
        GameObject.Find(GetName._currentObj).transform.parent.GetComponent<tk2dButton>().enabled = true;
        GameObject.Find(GetName._currentObj).SetActive(false);
        yield return new WaitForSeconds(0.3f);
        this.Purchaze_Pannel.SetActive(false);
        // The done sound plays only if an active object with that name exists.
        GameObject done = GameObject.Find("done");
        if (done != null)
        {
            done.GetComponent<AudioSource>().Play();
        }
        yield return new WaitForSeconds(0.3f);
    }

    private IEnumerator Video()
    {
        // Only waits 0.3 s and changes no state.
        yield return new WaitForSeconds(0.3f);
    }

    private IEnumerator Miniegame()
    {
        // Stores "KidsRoom" in GameManager.Instance.Scene_mini, then after 0.3 s loads the main
        // scene and mutes bg_sound. Start unmutes it when this scene loads again.
        GameManager.Instance.Scene_mini = "KidsRoom";
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("main");
        GameObject bg_sound = GameObject.Find("bg_sound");
        if (bg_sound != null)
        {
            bg_sound.GetComponent<AudioSource>().mute = true;
        }
    }

    private IEnumerator LockIcon()
    {
        // Yielding the IEnumerator makes Unity run Coin as a nested coroutine, so LockIcon ends
        // only after Coin's two waits finish.
        yield return this.Coin();
    }

    private IEnumerator ok1()
    {
        // Runs about 0.9 s in all: hides Not_Purched after 0.2 s, restores all seven item
        // colliders after 0.5 s more, then after another 0.2 s resets the flag and panels.
        yield return new WaitForSeconds(0.2f);
        Not_Purched.SetActive(false);
        yield return new WaitForSeconds(0.5f);

        this.Wall.GetComponent<BoxCollider>().enabled = true;
        this.Bed.GetComponent<BoxCollider>().enabled = true;
        this.Clost.GetComponent<BoxCollider>().enabled = true;
        this.Floor.GetComponent<BoxCollider>().enabled = true;
        this.Painting.GetComponent<BoxCollider>().enabled = true;
        this.Table.GetComponent<BoxCollider>().enabled = true;
        this.Toy.GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        this.list_on_check = false;
        this.close_all_panel();
        // GetName._currentObj must still name an active object here, or Find returns null before
        // its button and collider can be re-enabled.
        GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = true;
        GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = true;
       
    }
}
