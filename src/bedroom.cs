/*
 * Runs a bedroom decorating scene where nine pieces (bed, a pair of tables, closet, lamp, floor,
 * clock, wall, vase and painting) are picked from sprite lists and saved in PlayerPrefs. Start
 * reads each piece's "_icon" flag and "_change" sprite name to rebuild the room, then starts locks
 * to unlock bought variant icons. panel_open shows one piece's list and turns piece colliders off.
 * A pick calls the matching *_change handler, which tweens the piece in, saves it and offers the
 * next sign, and OK or ok1 later restore the colliders and close the panels.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class bedroom : MonoBehaviour
{
    /// <summary>
    /// Shared open/closed flag for all nine list panels. panel_open toggles it, and OK and ok1
    /// clear it after closing every panel.
    /// </summary>
    bool list_on_check;
    /// <summary>
    /// Candidate sprites for each piece. A *_change(i) handler takes element i, so i must be below
    /// that list's Length or the indexing throws. Start matches saved names against each sprite's
    /// name.
    /// </summary>
    public Sprite[] bed_list;
    public Sprite[] table_list;
    public Sprite[] closet_list;
    public Sprite[] lamp_list;
    public Sprite[] floor_list;
    public Sprite[] clock_list;
    public Sprite[] wall_list;
    public Sprite[] vase_list;
    public Sprite[] painting_list;
    /// <summary>
    /// Variant icon groups checked by locks. Sign[i] pairs with the PlayerPrefs key "lockIcon_bed"
    /// + i, and each element needs a child at index 2 carrying a tk2dButton, SpriteRenderer and
    /// BoxCollider.
    /// </summary>
    public GameObject[] Sign;
    /// <summary>
    /// Steps 1, 2, 3 in OK to choose which praise sound plays, then returns to 0.
    /// </summary>
    int praise_count = 0;
    /// <summary>
    /// One list panel per piece, opened by panel_open with numbers 1 to 9 in this order.
    /// </summary>
    public GameObject bed_panel, table_panel, closet_panel, lamp_panel, floor_panel, clock_panel, wall_panel, vase_panel, painting_panel;
    /// <summary>
    /// The *_sign objects are the prompts for each piece. The chain in Start and in the *_change
    /// handlers reveals them one after another.
    /// </summary>
    public GameObject bed_sign, table_sign, closet_sign, lamp_sign, floor_sign, clock_sign, wall_sign, vase_sign, painting_sign, girl, pop, text, Coin_text;
    /// <summary>
    /// Coin_purchazed holds the price text that Coin parses and LockIcon sets. Not_Purched is
    /// hidden by ok1.
    /// </summary>
    public GameObject Purchaze_Pannel, Coin_purchazed, Not_Purched;
    /// <summary>
    /// The ten piece objects. table1 and table2 always receive the same sprite and start point.
    /// </summary>
    public GameObject bed, table1, table2, closet, lamp, floor, clock, wall, vase, painting;
    /// <summary>
    /// Set by the matching *_change handler and read by Update. Being plain fields, they start
    /// false on every scene load.
    /// </summary>
    bool bed_picked, table_picked, closet_picked, lamp_picked, floor_picked, clock_picked, wall_picked, vase_picked, painting_picked;

    void Start()
    {
        // GameObject.Find returns null when no active object has this name, so the unmute is
        // skipped instead of throwing.
        GameObject bg_sound = GameObject.Find("bg_sound");
        if (bg_sound)
        {
            bg_sound.GetComponent<AudioSource>().mute = false;
        }
        // Revenue is overwritten on each scene start, so the shown balance always begins at
        // 99999999, whatever Coin subtracted in an earlier visit.
        PlayerPrefs.SetInt("revenue", 99999999);
        Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
        Debug.Log(PlayerPrefs.GetString("bed_change"));
        // Marks variant 0 as owned, so locks always unlocks Sign[0].
        PlayerPrefs.SetInt("lockIcon_bed0", 1);
        // A stored "icon1" value of 1 turns on the table sign's button component before the
        // restore blocks run.
        if (PlayerPrefs.GetInt("icon1") == 1)
        {
            table_sign.GetComponent<tk2dButton>().enabled = true;
        }

        // The nine restore blocks form a chain in panel_open's order: each saved piece hides its
        // own sign and shows the next one's. Because later blocks run after earlier ones, a saved
        // table hides the table sign shown here again. Only the sign after the last saved piece
        // stays visible.
        if (PlayerPrefs.GetInt("bed_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(bed_sign, false, 0f);
            Helper.Instance.enable_disable_objects(table_sign, true, 0f);
            bed.GetComponent<BoxCollider>().enabled = true;
            // The saved name is compared with every sprite in bed_list. When none matches, the bed
            // keeps the sprite and active state it has in the scene.
            if (PlayerPrefs.GetString("bed_change") != null)
            {
                // If two sprites share a name, the later one wins.
                for (int i = 0; i < bed_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("bed_change") == bed_list[i].name)
                    {
                        bed.GetComponent<SpriteRenderer>().sprite = bed_list[i];
                        bed.SetActive(true);
                        Debug.Log(bed.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        // Besides both tables, this block also turns on the painting's collider.
        if (PlayerPrefs.GetInt("table_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(table_sign, false, 0f);
            Helper.Instance.enable_disable_objects(closet_sign, true, 0f);
            table1.GetComponent<BoxCollider>().enabled = true;
            table2.GetComponent<BoxCollider>().enabled = true;
            painting.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("table_change") != null)
            {
                for (int i = 0; i < table_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("table_change") == table_list[i].name)
                    {
                        // Both tables get the same sprite. Only this shared name is stored, so one
                        // saved value restores the pair.
                        table1.GetComponent<SpriteRenderer>().sprite = table_list[i];
                        table2.GetComponent<SpriteRenderer>().sprite = table_list[i];
                        table1.SetActive(true);
                        table2.SetActive(true);
                        Debug.Log(table1.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("closet_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(closet_sign, false, 0f);
            Helper.Instance.enable_disable_objects(lamp_sign, true, 0f);
            closet.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("closet_change") != null)
            {
                for (int i = 0; i < closet_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("closet_change") == closet_list[i].name)
                    {
                        closet.GetComponent<SpriteRenderer>().sprite = closet_list[i];
                        closet.SetActive(true);
                        Debug.Log(closet.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("lamp_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(lamp_sign, false, 0f);
            Helper.Instance.enable_disable_objects(floor_sign, true, 0f);
            lamp.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("lamp_change") != null)
            {
                for (int i = 0; i < lamp_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("lamp_change") == lamp_list[i].name)
                    {
                        lamp.GetComponent<SpriteRenderer>().sprite = lamp_list[i];
                        lamp.SetActive(true);
                        Debug.Log(lamp.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("floor_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(floor_sign, false, 0f);
            Helper.Instance.enable_disable_objects(clock_sign, true, 0f);
            floor.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("floor_change") != null)
            {
                for (int i = 0; i < floor_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("floor_change") == floor_list[i].name)
                    {
                        floor.GetComponent<SpriteRenderer>().sprite = floor_list[i];
                        floor.SetActive(true);
                        Debug.Log(floor.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("clock_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(clock_sign, false, 0f);
            Helper.Instance.enable_disable_objects(wall_sign, true, 0f);
            clock.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("clock_change") != null)
            {
                for (int i = 0; i < clock_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("clock_change") == clock_list[i].name)
                    {
                        clock.GetComponent<SpriteRenderer>().sprite = clock_list[i];
                        clock.SetActive(true);
                        Debug.Log(clock.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("wall_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(wall_sign, false, 0f);
            Helper.Instance.enable_disable_objects(vase_sign, true, 0f);
            wall.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("wall_change") != null)
            {
                for (int i = 0; i < wall_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("wall_change") == wall_list[i].name)
                    {
                        wall.GetComponent<SpriteRenderer>().sprite = wall_list[i];
                        wall.SetActive(true);
                        Debug.Log(wall.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        if (PlayerPrefs.GetInt("vase_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(vase_sign, false, 0f);
            Helper.Instance.enable_disable_objects(painting_sign, true, 0f);
            vase.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("vase_change") != null)
            {
                for (int i = 0; i < vase_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("vase_change") == vase_list[i].name)
                    {
                        vase.GetComponent<SpriteRenderer>().sprite = vase_list[i];
                        vase.SetActive(true);
                        Debug.Log(vase.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }
        // Painting ends the chain, so this block reveals no further sign.
        if (PlayerPrefs.GetInt("painting_icon") == 1)
        {
            Helper.Instance.enable_disable_objects(painting_sign, false, 0f);
            painting.GetComponent<BoxCollider>().enabled = true;
            if (PlayerPrefs.GetString("painting_change") != null)
            {
                for (int i = 0; i < painting_list.Length; i++)
                {
                    if (PlayerPrefs.GetString("painting_change") == painting_list[i].name)
                    {
                        painting.GetComponent<SpriteRenderer>().sprite = painting_list[i];
                        painting.SetActive(true);
                        Debug.Log(painting.GetComponent<SpriteRenderer>().sprite.name);
                    }
                }
            }
        }


        // locks waits 0.2 s before reading lock flags, so its work happens after this Start has
        // returned.
        StartCoroutine("locks");
    }

    /// <summary>
    /// After 0.1 s, makes the bed sign's button and the bed's collider active again and hides girl.
    /// </summary>
    IEnumerator ok()
    {
        yield return new WaitForSeconds(0.1f);
        bed_sign.GetComponent<tk2dButton>().enabled = true;
        bed.GetComponent<BoxCollider>().enabled = true;
        girl.SetActive(false);
    }

    /// <summary>
    /// For each Sign index i whose "lockIcon_bed" + i flag is 1, hides and disables the lock child
    /// at index 2 and enables the parent's tk2dButton so that variant can be picked. The flags come
    /// from Start (index 0) and from Coin, which stores 1 under the bought icon's object name.
    /// Example: buying the object named lockIcon_bed3 unlocks Sign[3] on the next load.
    /// </summary>
    IEnumerator locks()
    {
        yield return new WaitForSeconds(0.2f);
        for (int i = 0; i < Sign.Length; i++)
        {
            if (PlayerPrefs.GetInt("lockIcon_bed" + i) == 1)
            {
                Sign[i].transform.GetChild(2).GetComponent<tk2dButton>().enabled = false;
                Sign[i].transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
                Sign[i].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                Sign[i].transform.GetChild(2).parent.GetComponent<tk2dButton>().enabled = true;
            }
        }
    }

    void Update()
    {
        // GetKey is true on every frame the key is held, not only the first.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("selection");
        }
        // These are true only for pieces chosen during this session, not for restored ones, so the
        // celebration needs all nine picks in one visit. They are cleared when it starts, so it
        // plays once.
        if (bed_picked && table_picked && closet_picked && lamp_picked && floor_picked && clock_picked && wall_picked && vase_picked && painting_picked)
        {
            bed_picked = table_picked = closet_picked = lamp_picked = floor_picked = clock_picked = wall_picked = vase_picked = painting_picked = false;
            // These lookups run only on the frame the finale starts. A missing or inactive Final,
            // mind blowing or magic object makes GetComponent fail with a null reference.
            GameObject.Find("Final").GetComponent<ParticleSystem>().Play();
            GameObject.Find("mind blowing").GetComponent<AudioSource>().Play();
            GameObject.Find("magic").GetComponent<AudioSource>().PlayDelayed(0.2f);
        }
    }

    /// <summary>
    /// Each run plays the next praise sound in turn. Counts 1, 2 and 3 play "amazing (1)", "cool
    /// (1)" and "perfect_02 (1)", and count 3 resets to 0, so a fourth run plays "amazing (1)"
    /// again. After 0.5 s every piece collider is back on. 0.2 s later the panels close and
    /// list_on_check clears, so the next panel_open call opens a panel.
    /// </summary>
    IEnumerator OK()
    {
        praise_count++;
        if (praise_count == 1)
        {
            GameObject.Find("amazing (1)").GetComponent<AudioSource>().Play();
        }
        if (praise_count == 2)
        {
            GameObject.Find("cool (1)").GetComponent<AudioSource>().Play();
        }
        if (praise_count == 3)
        {
            GameObject.Find("perfect_02 (1)").GetComponent<AudioSource>().Play();
            praise_count = 0;
        }
        yield return new WaitForSeconds(0.5f);
        bed.GetComponent<BoxCollider>().enabled = true;
        table1.GetComponent<BoxCollider>().enabled = true;
        table2.GetComponent<BoxCollider>().enabled = true;
        closet.GetComponent<BoxCollider>().enabled = true;
        lamp.GetComponent<BoxCollider>().enabled = true;
        floor.GetComponent<BoxCollider>().enabled = true;
        clock.GetComponent<BoxCollider>().enabled = true;
        wall.GetComponent<BoxCollider>().enabled = true;
        vase.GetComponent<BoxCollider>().enabled = true;
        painting.GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        list_on_check = false;
        close_all_panel();
    }

    /// <summary>
    /// Expects panel from 1 to 9 in the order bed, table, closet, lamp, floor, clock, wall, vase,
    /// painting; any other value does nothing. list_on_check is shared by all panels: while any
    /// panel is open, the next call closes every panel, whatever panel is.
    /// </summary>
    public void panel_open(int panel)
    {
        if (panel == 1)
        {
            if (list_on_check == false)
            {
                // Closing everything first keeps at most one panel active. close_all_col stops
                // taps on room pieces behind the open list.
                close_all_panel();
                close_all_col();
                bed_panel.SetActive(true);
                list_on_check = true;
            }
            else
            {
                // This branch leaves the piece colliders off. OK and ok1 are the routines that
                // turn them back on.
                close_all_panel();
                list_on_check = false;
            }
        }
        else if (panel == 2)
        {
            if (list_on_check == false)
            {
                close_all_panel();
                close_all_col();
                table_panel.SetActive(true);
                list_on_check = true;
            }
            else
            {
                close_all_panel();
                list_on_check = false;
            }
        }
        else if (panel == 3)
        {
            if (list_on_check == false)
            {
                close_all_panel();
                close_all_col();
                closet_panel.SetActive(true);
                list_on_check = true;
            }
            else
            {
                close_all_panel();
                list_on_check = false;
            }
        }
        else if (panel == 4)
        {
            if (list_on_check == false)
            {
                close_all_panel();
                close_all_col();
                lamp_panel.SetActive(true);
                list_on_check = true;
            }
            else
            {
                close_all_panel();
                list_on_check = false;
            }
        }
        else if (panel == 5)
        {
            if (list_on_check == false)
            {
                close_all_panel();
                close_all_col();
                floor_panel.SetActive(true);
                list_on_check = true;
            }
            else
            {
                close_all_panel();
                list_on_check = false;
            }
        }
        else if (panel == 6)
        {
            if (list_on_check == false)
            {
                close_all_panel();
                close_all_col();
                clock_panel.SetActive(true);
                list_on_check = true;
            }
            else
            {
                close_all_panel();
                list_on_check = false;
            }
        }
        else if (panel == 7)
        {
            if (list_on_check == false)
            {
                close_all_panel();
                close_all_col();
                wall_panel.SetActive(true);
                list_on_check = true;
            }
            else
            {
                close_all_panel();
                list_on_check = false;
            }
        }
        else if (panel == 8)
        {
            if (list_on_check == false)
            {
                close_all_panel();
                close_all_col();
                vase_panel.SetActive(true);
                list_on_check = true;
            }
            else
            {
                close_all_panel();
                list_on_check = false;
            }
        }
        else if (panel == 9)
        {
            if (list_on_check == false)
            {
                close_all_panel();
                close_all_col();
                painting_panel.SetActive(true);
                list_on_check = true;
            }
            else
            {
                close_all_panel();
                list_on_check = false;
            }
        }
    }
    /// <summary>
    /// Turns off the tap colliders of all ten piece objects, counting both tables. OK and ok1
    /// restore them.
    /// </summary>
    void close_all_col()
    {
        bed.GetComponent<BoxCollider>().enabled = false;
        table1.GetComponent<BoxCollider>().enabled = false;
        table2.GetComponent<BoxCollider>().enabled = false;
        closet.GetComponent<BoxCollider>().enabled = false;
        lamp.GetComponent<BoxCollider>().enabled = false;
        floor.GetComponent<BoxCollider>().enabled = false;
        clock.GetComponent<BoxCollider>().enabled = false;
        wall.GetComponent<BoxCollider>().enabled = false;
        vase.GetComponent<BoxCollider>().enabled = false;
        painting.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Hides all nine list panels but leaves list_on_check alone, so each caller sets that flag
    /// itself.
    /// </summary>
    void close_all_panel()
    {
        bed_panel.SetActive(false);
        table_panel.SetActive(false);
        closet_panel.SetActive(false);
        lamp_panel.SetActive(false);
        floor_panel.SetActive(false);
        clock_panel.SetActive(false);
        wall_panel.SetActive(false);
        vase_panel.SetActive(false);
        painting_panel.SetActive(false);
    }

    /// <summary>
    /// Runs when variant i is picked from the bed list; the ad call is skipped when
    /// DXAdTool.Instance is null. The bed appears at a random start point and slides to its resting
    /// place in a 0.5 s DOTween move. Its sprite name is saved under bed_change and bed_icon is set
    /// to 1, the two keys Start uses to restore it. Example: start_point 3 places it at (10, 0),
    /// and it slides left to (-0.3, -0.44).
    /// </summary>
    public void bed_change(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        bed_picked = true;
        // Random.Range with int arguments excludes the upper bound, so start_point is 1, 2 or 3.
        // Each value chooses a start point: left, above, or right.
        int start_point = Random.Range(1, 4);
        bed.SetActive(true);
        bed_sign.SetActive(false);
        if (start_point == 1)
            bed.transform.localPosition = new Vector2(-10, 0);
        if (start_point == 2)
            bed.transform.localPosition = new Vector2(-0.2887959f, 2);
        if (start_point == 3)
            bed.transform.localPosition = new Vector2(10, 0);
        bed.transform.DOLocalMove(new Vector2(-0.3f, -0.44f), 0.5f);
        bed.GetComponent<SpriteRenderer>().sprite = bed_list[i];
        PlayerPrefs.SetInt("bed_icon", 1);
        PlayerPrefs.SetString("bed_change", bed.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(bed.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("bed_sparkle").GetComponent<ParticleSystem>().Play();
        // A null sprite on table1 means no table has been picked or restored yet, so the table
        // sign is offered. A restored table already has a sprite from Start, so the sign stays
        // hidden.
        if (table1.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(table_sign, true, 1.5f);
        }
    }

    /// <summary>
    /// Same flow as bed_change for the pair of tables. Both share one start point and one sprite,
    /// then move to separate resting x positions, 1.68 and -2.28 at y -1.74, with a sparkle on each
    /// side.
    /// </summary>
    public void table_change(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        table_picked = true;
        PlayerPrefs.SetInt("table_icon", 1);
        int start_point = Random.Range(1, 4);
        table1.SetActive(true);
        table2.SetActive(true);
        table_sign.SetActive(false);
        if (start_point == 1)
        {
            table1.transform.localPosition = new Vector2(-10, 0);
            table2.transform.localPosition = new Vector2(-10, 0);
        }
        if (start_point == 2)
        {
            table1.transform.localPosition = new Vector2(-0.2887959f, 2);
            table2.transform.localPosition = new Vector2(-0.2887959f, 2);
        }
        if (start_point == 3)
        {
            table1.transform.localPosition = new Vector2(10, 0);
            table2.transform.localPosition = new Vector2(10, 0);
        }
        table1.transform.DOLocalMove(new Vector2(1.68f, -1.74f), 0.5f);
        table2.transform.DOLocalMove(new Vector2(-2.28f, -1.74f), 0.5f);
        table1.GetComponent<SpriteRenderer>().sprite = table_list[i];
        table2.GetComponent<SpriteRenderer>().sprite = table_list[i];
        // Only table1's sprite name is saved. Start applies it to both tables.
        PlayerPrefs.SetString("table_change", table1.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(table1.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("lefttable_sparkle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("righttable_sparkle").GetComponent<ParticleSystem>().Play();
        if (closet.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(closet_sign, true, 1.5f);
        }
    }

    /// <summary>
    /// Same flow as bed_change. The closet ends at the same local position as the bed, (-0.3,
    /// -0.44), and the lamp sign comes next.
    /// </summary>
    public void closet_change(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        closet_picked = true;
        PlayerPrefs.SetInt("closet_icon", 1);
        int start_point = Random.Range(1, 4);
        closet.SetActive(true);
        closet_sign.SetActive(false);
        if (start_point == 1)
        {
            closet.transform.localPosition = new Vector2(-10, 0);
        }
        if (start_point == 2)
        {
            closet.transform.localPosition = new Vector2(-0.2887959f, 2);
        }
        if (start_point == 3)
        {
            closet.transform.localPosition = new Vector2(10, 0);
        }
        closet.transform.DOLocalMove(new Vector2(-0.3f, -0.44f), 0.5f);
        closet.GetComponent<SpriteRenderer>().sprite = closet_list[i];
        PlayerPrefs.SetString("closet_change", closet.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(closet.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("closet_sparkle").GetComponent<ParticleSystem>().Play();
        if (lamp.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(lamp_sign, true, 1.5f);
        }
    }

    /// <summary>
    /// Same flow as bed_change. The lamp ends at (1.99, 1.417) and the floor sign comes next.
    /// </summary>
    public void lamp_change(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        lamp_picked = true;
        PlayerPrefs.SetInt("lamp_icon", 1);
        int start_point = Random.Range(1, 4);
        lamp.SetActive(true);
        lamp_sign.SetActive(false);
        if (start_point == 1)
        {
            lamp.transform.localPosition = new Vector2(-10, 0);
        }
        if (start_point == 2)
        {
            lamp.transform.localPosition = new Vector2(-0.2887959f, 2);
        }
        if (start_point == 3)
        {
            lamp.transform.localPosition = new Vector2(10, 0);
        }
        lamp.transform.DOLocalMove(new Vector2(1.99f, 1.417f), 0.5f);
        lamp.GetComponent<SpriteRenderer>().sprite = lamp_list[i];
        PlayerPrefs.SetString("lamp_change", lamp.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(lamp.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("lamp_sparkle").GetComponent<ParticleSystem>().Play();
        if (floor.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(floor_sign, true, 1.5f);
        }
    }

    /// <summary>
    /// Same flow as bed_change, but the start points sit near the bottom (y -4.61 or -4.81) instead
    /// of at y 0. The floor rises to (-0.2887959, -2.6), and the clock sign comes next.
    /// </summary>
    public void floor_change(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        floor_picked = true;
        PlayerPrefs.SetInt("floor_icon", 1);
        int start_point = Random.Range(1, 4);
        floor.SetActive(true);
        floor_sign.SetActive(false);
        if (start_point == 1)
        {
            floor.transform.localPosition = new Vector2(-10.17f, -4.81f);
        }
        if (start_point == 2)
        {
            floor.transform.localPosition = new Vector2(-0.2887959f, -4.61f);
        }
        if (start_point == 3)
        {
            floor.transform.localPosition = new Vector2(10, -4.81f);
        }
        floor.transform.DOLocalMove(new Vector2(-0.2887959f, -2.6f), 0.5f);
        floor.GetComponent<SpriteRenderer>().sprite = floor_list[i];
        PlayerPrefs.SetString("floor_change", floor.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(floor.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("floor_sparkle").GetComponent<ParticleSystem>().Play();
        if (clock.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(clock_sign, true, 1.5f);
        }
    }

    /// <summary>
    /// Start point 1 here is (1.68, -1.74), the right table's resting spot, instead of a far-left
    /// point. Points 2 and 3 match floor_change, and the clock ends at (0.01, 0.854).
    /// </summary>
    public void clock_change(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        clock_picked = true;
        PlayerPrefs.SetInt("clock_icon", 1);
        int start_point = Random.Range(1, 4);
        clock.SetActive(true);
        clock_sign.SetActive(false);
        if (start_point == 1)
        {
            clock.transform.localPosition = new Vector2(1.68f, -1.74f);
        }
        if (start_point == 2)
        {
            clock.transform.localPosition = new Vector2(-0.2887959f, -4.61f);
        }
        if (start_point == 3)
        {
            clock.transform.localPosition = new Vector2(10, -4.81f);
        }
        clock.transform.DOLocalMove(new Vector2(0.01f, 0.854f), 0.5f);
        clock.GetComponent<SpriteRenderer>().sprite = clock_list[i];
        PlayerPrefs.SetString("clock_change", clock.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(clock.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("clock_sparkle").GetComponent<ParticleSystem>().Play();
        if (wall.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(wall_sign, true, 1.5f);
        }
    }

    /// <summary>
    /// Start points 1 and 3 are high, at y 4.09, while point 2 starts low at y -4.61. The wall ends
    /// at (-0.2887959, -0.125) and the vase sign comes next.
    /// </summary>
    public void wall_change(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        PlayerPrefs.SetInt("wall_icon", 1);
        int start_point = Random.Range(1, 4);
        wall_picked = true;
        wall.SetActive(true);
        wall_sign.SetActive(false);
        if (start_point == 1)
        {
            wall.transform.localPosition = new Vector2(-10, 4.09f);
        }
        if (start_point == 2)
        {
            wall.transform.localPosition = new Vector2(-0.2887959f, -4.61f);
        }
        if (start_point == 3)
        {
            wall.transform.localPosition = new Vector2(10, 4.09f);
        }
        wall.transform.DOLocalMove(new Vector2(-0.2887959f, -0.125f), 0.5f);
        wall.GetComponent<SpriteRenderer>().sprite = wall_list[i];
        PlayerPrefs.SetString("wall_change", wall.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(wall.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("wall_sparkle").GetComponent<ParticleSystem>().Play();
        if (vase.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(vase_sign, true, 1.5f);
        }
    }

    /// <summary>
    /// Uses the wall's three start points and ends at (0.34, -0.33). The painting sign comes next.
    /// </summary>
    public void vase_change(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        PlayerPrefs.SetInt("vase_icon", 1);
        int start_point = Random.Range(1, 4);
        vase_picked = true;
        vase.SetActive(true);
        vase_sign.SetActive(false);
        if (start_point == 1)
        {
            vase.transform.localPosition = new Vector2(-10, 4.09f);
        }
        if (start_point == 2)
        {
            vase.transform.localPosition = new Vector2(-0.2887959f, -4.61f);
        }
        if (start_point == 3)
        {
            vase.transform.localPosition = new Vector2(10, 4.09f);
        }
        vase.transform.DOLocalMove(new Vector2(0.34f, -0.33f), 0.5f);
        vase.GetComponent<SpriteRenderer>().sprite = vase_list[i];
        PlayerPrefs.SetString("vase_change", vase.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(vase.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("vase_sparkle").GetComponent<ParticleSystem>().Play();
        if (painting.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(painting_sign, true, 1.5f);
        }
    }

    /// <summary>
    /// Uses the wall's start points and ends at (-0.2887959, 1.13). The follow-up check looks at
    /// the closet, so the closet sign is shown when the closet still has no sprite.
    /// </summary>
    public void painting_change(int i)
    {
        DXAdTool.Instance?.ShowTouchInsertAd();
        PlayerPrefs.SetInt("painting_icon", 1);
        int start_point = Random.Range(1, 4);
        painting_picked = true;
        painting.SetActive(true);
        painting_sign.SetActive(false);
        if (start_point == 1)
        {
            painting.transform.localPosition = new Vector2(-10, 4.09f);
        }
        if (start_point == 2)
        {
            painting.transform.localPosition = new Vector2(-0.2887959f, -4.61f);
        }
        if (start_point == 3)
        {
            painting.transform.localPosition = new Vector2(10, 4.09f);
        }
        painting.transform.DOLocalMove(new Vector2(-0.2887959f, 1.13f), 0.5f);
        painting.GetComponent<SpriteRenderer>().sprite = painting_list[i];
        PlayerPrefs.SetString("painting_change", painting.GetComponent<SpriteRenderer>().sprite.name);
        Debug.Log(painting.GetComponent<SpriteRenderer>().sprite.name);
        GameObject.Find("painting_sparkle").GetComponent<ParticleSystem>().Play();
        if (closet.GetComponent<SpriteRenderer>().sprite == null)
        {
            Helper.Instance.enable_disable_objects(closet_sign, true, 1.5f);
        }
    }

    /// <summary>
    /// Keys cleared by restat: one icon flag and one saved sprite name per piece, the same keys
    /// Start reads.
    /// </summary>
    public string[] prefnames = { "bed_icon", "bed_change", "table_icon", "table_change", "closet_icon", "closet_change", "lamp_icon", "lamp_change", "floor_icon", "floor_change", "clock_icon", "clock_change", "wall_icon", "wall_change", "vase_icon", "vase_change", "painting_icon", "painting_change" };

    /// <summary>
    /// Stores int 0 under every key in prefnames. With each icon flag at 0, none of Start's restore
    /// blocks run on the next load. Lock flags, revenue and this session's picked flags are left as
    /// they are.
    /// </summary>
    void restat()
    {
        Debug.Log("in restart");
        for (int i = 0; i < prefnames.Length; i++)
        {
            PlayerPrefs.SetInt(prefnames[i], 0);
            Debug.Log(PlayerPrefs.GetInt(prefnames[i]));
            Debug.Log(PlayerPrefs.GetString(prefnames[i] + "player pref name"));
        }
    }

    /// <summary>
    /// Cancel path for the purchase panel. After 0.3 s it hides the panel and turns the current
    /// lock icon's button and collider back on, undoing what LockIcon turned off. Find can reach
    /// the icon because LockIcon leaves it active.
    /// </summary>
    IEnumerator Close()
    {
        yield return new WaitForSeconds(0.3f);
        Purchaze_Pannel.SetActive(false);
        GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = true;
        GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Buys the lock icon named by GetName._currentObj. The price text in Coin_purchazed is parsed
    /// and subtracted from revenue, and 1 is saved under the icon's name so locks unlocks it on
    /// later loads. int.Parse throws if that text is not a whole number. Example: revenue 99999999
    /// with price 1000 leaves 99998999.
    /// </summary>
    IEnumerator Coin()
    {
        PlayerPrefs.SetInt("revenue", PlayerPrefs.GetInt("revenue") - int.Parse(Coin_purchazed.GetComponent<tk2dTextMesh>().text));
        Coin_text.GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt("revenue").ToString();
        PlayerPrefs.SetInt(GetName._currentObj, 1);
        // The parent's button must be enabled before the icon is deactivated, because
        // GameObject.Find only returns active objects. Reversing these two steps would make this
        // lookup return null.
        GameObject.Find(GetName._currentObj).transform.parent.GetComponent<tk2dButton>().enabled = true;

        GameObject.Find(GetName._currentObj).SetActive(false);
        yield return new WaitForSeconds(0.3f);
        Purchaze_Pannel.SetActive(false);
        GameObject done = GameObject.Find("done");
        if (done)
        {
            done.GetComponent<AudioSource>().Play();
        }
        yield return new WaitForSeconds(0.3f);
    }

    /// <summary>
    /// Waits 0.3 s and ends without changing any state.
    /// </summary>
    IEnumerator Video()
    {
        yield return new WaitForSeconds(0.3f);

    }

    IEnumerator Miniegame()
    {
        GameManager.Instance.Scene_mini = "Bedroom";
        yield return new WaitForSeconds(0.3f);
        // LoadLevel finishes at the end of the frame, so bg_sound can still be found and muted
        // right after the call. Start unmutes it when this scene loads again.
        Application.LoadLevel("main");
        GameObject bg_sound = GameObject.Find("bg_sound");
        if (bg_sound)
        {
            bg_sound.GetComponent<AudioSource>().mute = true;
        }
    }

    /// <summary>
    /// Opens the purchase panel for the lock icon named by GetName._currentObj and disables that
    /// icon's button and collider while the panel is up. For the names lockIcon_bed2 to
    /// lockIcon_bed8 it sets the price text to 1000 and shows the panel again 0.3 s later. Any
    /// other name keeps whatever price text is already there. Close or Coin then finish the flow.
    /// </summary>
    IEnumerator LockIcon()
    {

        yield return new WaitForSeconds(0.3f);
        Purchaze_Pannel.SetActive(true);
        GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
        GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        if (GetName._currentObj == "lockIcon_bed2")
        {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_bed3")
        {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_bed4")
        {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
        }
        if (GetName._currentObj == "lockIcon_bed5")
        {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_bed6")
        {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_bed7")
        {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
        if (GetName._currentObj == "lockIcon_bed8")
        {
            Coin_purchazed.GetComponent<tk2dTextMesh>().text = "1000";
            yield return new WaitForSeconds(0.3f);
            Purchaze_Pannel.SetActive(true);
            GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = false;
            GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = false;
        }
    }
    /// <summary>
    /// Hides the Not_Purched message after 0.2 s, then restores the room as OK does but without a
    /// praise sound. Colliders return after a further 0.5 s. After 0.2 s more the panels close,
    /// list_on_check clears and the current lock icon is clickable again.
    /// </summary>
    IEnumerator ok1()
    {
        yield return new WaitForSeconds(0.2f);
        Not_Purched.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        bed.GetComponent<BoxCollider>().enabled = true;
        table1.GetComponent<BoxCollider>().enabled = true;
        table2.GetComponent<BoxCollider>().enabled = true;
        closet.GetComponent<BoxCollider>().enabled = true;
        lamp.GetComponent<BoxCollider>().enabled = true;
        floor.GetComponent<BoxCollider>().enabled = true;
        clock.GetComponent<BoxCollider>().enabled = true;
        wall.GetComponent<BoxCollider>().enabled = true;
        vase.GetComponent<BoxCollider>().enabled = true;
        painting.GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        list_on_check = false;
        close_all_panel();
        GameObject.Find(GetName._currentObj).GetComponent<tk2dButton>().enabled = true;
        GameObject.Find(GetName._currentObj).GetComponent<BoxCollider>().enabled = true;
    }
}
