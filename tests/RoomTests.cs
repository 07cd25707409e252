/*
 * Drives each room script through the Game host: a test loads a scene, sends the room's methods by
 * name, taps objects, runs frames with Game.Wait, then reads components and PlayerPrefs. The Rooms
 * table names, per scene, the methods, keys, parts, signs and final position the assertions need.
 * Theory data from Scenes runs most tests once per scene key; ScenesWithPanel leaves out KidsRoom,
 * whose tapped lock pays without a purchase panel. Parallel runs are turned off because the loaded
 * scene lives in static state.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every job of every room, through the room scripts as the example's scene joins them. The
/// engine's scene, time and PlayerPrefs are shared, so each test starts afresh.
/// </summary>
public class RoomTests
{
    /// <summary>A room's unlock chain in sign order: pick method, part and sign of each step.</summary>
    record Room(string Ok, string List, string ChangeKey, string IconKey, float X, float Y, string Locks, string[] Picks, string[] Parts, string[] Signs)
    {
        /// <summary>
        /// The first step's part, the one the first pick moves, changes and saves.
        /// </summary>
        public string Part => Parts[0];
        public string FirstSign => Signs[0];
        /// <summary>
        /// The second step's sign, which a first pick shows.
        /// </summary>
        public string NextSign => Signs[1];
    }

    /// <summary>
    /// Splits steps on ", " and each step on spaces: "Wall_list Wall Wall_sign, Door_list Door
    /// Door_sign" gives Picks [Wall_list, Door_list], Parts [Wall, Door] and Signs [Wall_sign,
    /// Door_sign]. A step with fewer than three words throws.
    /// </summary>
    static Room Chain(string ok, string list, string changeKey, string iconKey, float x, float y, string locks, string chain)
    {
        string[][] steps = chain.Split(", ").Select(step => step.Split(' ')).ToArray();
        return new Room(ok, list, changeKey, iconKey, x, y, locks, steps.Select(s => s[0]).ToArray(), steps.Select(s => s[1]).ToArray(), steps.Select(s => s[2]).ToArray());
    }

    /// <summary>
    /// Per scene: the praise method, the Sprite[] field that feeds the first part, the PlayerPrefs
    /// keys its pick writes, the part's final x and y, the lock middle matching Game.Scenes, and
    /// the chain.
    /// </summary>
    static readonly Dictionary<string, Room> Rooms = new Dictionary<string, Room>
    {
        ["FrontDesign"] = Chain("Ok", "wall_list", "wall_change2", "wall_icon2", 1.24f, -1.28f, "fr",
            "Wall_list Wall Wall_sign, Door_list Door Door_sign, Plant_list1 Plant Plant_sign, Fance_list1 Fance Fance_sign, Roof_list1 Roof Roof_sign, Window_list1 Window Window_sign"),
        ["Bedroom"] = Chain("OK", "bed_list", "bed_change", "bed_icon", -0.3f, -0.44f, "bed",
            "bed_change bed bed_sign, table_change table1 table_sign, closet_change closet closet_sign, lamp_change lamp lamp_sign, floor_change floor floor_sign, clock_change clock clock_sign, wall_change wall wall_sign, vase_change vase vase_sign, painting_change painting painting_sign"),
        ["drawingroom"] = Chain("Ok", "wall_list", "wall_change1", "wall_icon1", 1.23679f, -0.34f, "dr",
            "Wall_list Wall Wall_sign, Floor_list Floor Floor_sign, Window_list Window Window_sign, Book_list Book Book_sign, Painting_list Painting Painting_sign, Clock_list Clock Clock_sign, Vase_list Vase Vase_sign, Couch_list Couch Couch_sign, Table_list Table Table_sign"),
        ["KidsRoom"] = Chain("Ok", "wall_list", "wall_change3", "wall_icon3", 1.24f, 0.83f, "kd",
            "Wall_list Wall Wall_sign, Bed_list Bed Bed_sign, Clost_list1 Clost Clost_sign, Floor_list1 Floor Floor_sign, Painting_list1 Painting Painting_sign, Table_list1 Table Table_sign, Toy_list1 Toy Toy_sign"),
        ["Kitchen"] = Chain("Ok", "wall_list", "wall_change4", "wall_icon4", 1.24f, 0.87f, "kh",
            "Wall_list Wall Wall_sign, Cab_list1 Cab Cab_sign, Chair_list1 Chair chair_sign, Floor_list1 Floor Floor_sign, Frij_list1 Frij Frij_sign, Painting_list1 Painting Painting_sign"),
    };

    public static IEnumerable<object[]> Scenes => Rooms.Keys.Select(scene => new object[] { scene });
    public static IEnumerable<object[]> ScenesWithPanel => Rooms.Keys.Where(scene => scene != "KidsRoom").Select(scene => new object[] { scene });

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every one.
    /// </summary>
    public RoomTests()
    {
        PlayerPrefs.DeleteAll();
        Application.levelAsked = null;
        GameManager.Instance.Scene_mini = null;
    }

    /// <summary>
    /// Throws for a name not in the loaded scene.
    /// </summary>
    static GameObject O(string name) => Game.Objects[name];
    static bool Active(string name) => O(name).activeInHierarchy;
    static bool Button(string name) => O(name).GetComponent<tk2dButton>().enabled;
    static bool Collider(string name) => O(name).GetComponent<BoxCollider>().enabled;
    static string Sprite(string name) => O(name).GetComponent<SpriteRenderer>().sprite?.name;
    static string Text(string name) => O(name).GetComponent<tk2dTextMesh>().text;
    static bool Sounds(string name) => O(name).GetComponent<AudioSource>().isPlaying;
    /// <summary>
    /// Uses activeSelf and the "_panel" ending, so Purchaze_Pannel is never counted as an open
    /// list.
    /// </summary>
    static IEnumerable<GameObject> OpenLists => Game.Objects.Values.Where(o => o.activeSelf && o.name.EndsWith("_panel"));

    [Theory, MemberData(nameof(Scenes))]
    public void Entering_restores_saved_parts_and_opens_bought_locks(string scene)
    {
        Room room = Rooms[scene];
        // Every room but Bedroom is expected to show this revenue; Bedroom shows "99999999".
        PlayerPrefs.SetInt("revenue", 1234);
        PlayerPrefs.SetInt(room.IconKey, 1);
        // "wall_list_2" and the like match a sprite Load made for the List field, so the part gets
        // it back.
        PlayerPrefs.SetString(room.ChangeKey, room.List + "_2");
        // Only lock 3 is saved as bought, yet lock 0 is expected open too and lock 4 still locked.
        PlayerPrefs.SetInt("lockIcon_" + room.Locks + 3, 1);
        Game.Load(scene);
        Game.Wait(1);
        Assert.False(O("bg_sound").GetComponent<AudioSource>().mute);
        Assert.Equal(scene == "Bedroom" ? "99999999" : "1234", Text("Coin_text"));
        Assert.Equal(room.List + "_2", Sprite(room.Part));
        Assert.True(Collider(room.Part));
        Assert.False(Active(room.FirstSign));
        Assert.True(Active(room.NextSign));
        foreach (int sign in new[] { 0, 3 })
        {
            Assert.False(O("lockIcon_" + room.Locks + sign).GetComponent<SpriteRenderer>().enabled);
            Assert.False(Button("lockIcon_" + room.Locks + sign));
            Assert.True(Button("Sign" + sign));
        }
        Assert.False(Button("Sign4"));
        Assert.True(O("lockIcon_" + room.Locks + 4).GetComponent<SpriteRenderer>().enabled);
    }

    [Theory, MemberData(nameof(Scenes))]
    public void A_saved_name_that_matches_no_sprite_restores_nothing(string scene)
    {
        Room room = Rooms[scene];
        PlayerPrefs.SetInt(room.IconKey, 1);
        // "renamed" matches none of the four sprite names, so the part keeps no sprite.
        PlayerPrefs.SetString(room.ChangeKey, "renamed");
        Game.Load(scene);
        Game.Wait(1);
        Assert.Null(Sprite(room.Part));
    }

    [Theory, MemberData(nameof(Scenes))]
    public void Panel_open_shows_one_list_and_the_next_call_hides_it(string scene)
    {
        Room room = Rooms[scene];
        Game.Load(scene);
        // The light's list is opened by Light_list alone, not by panel_open.
        GameObject[] panels = Game.Objects.Where(o => o.Key.EndsWith("_panel") && o.Key != "light_panel").Select(o => o.Value).ToArray();
        foreach (GameObject panel in panels)
            panel.SetActive(true);
        Game.Send("panel_open", 1);
        GameObject list = panels.Single(p => p.activeSelf);
        // The part's collider is off while a list is open.
        Assert.False(Collider(room.Part));
        Game.Send("panel_open", 1);
        Assert.False(list.activeSelf);
    }

    [Theory, MemberData(nameof(Scenes))]
    public void While_a_list_is_open_another_list_call_only_closes(string scene)
    {
        Game.Load(scene);
        // The second call, with a list still open, only closes it; the third opens one that
        // differs from the first.
        Game.Send("panel_open", 1);
        GameObject first = OpenLists.Single();
        Game.Send("panel_open", 2);
        Assert.DoesNotContain(OpenLists, o => o != first);
        Game.Send("panel_open", 2);
        Assert.Contains(OpenLists, o => o != first);
    }

    [Theory, MemberData(nameof(Scenes))]
    public void A_pick_flies_the_part_into_place_and_saves_it(string scene)
    {
        Room room = Rooms[scene];
        Game.Load(scene);
        // Read before the pick because the count is shared by every test; Kitchen asks for no ad.
        int adsAsked = DXAdTool.Instance.touchAdsAsked;
        Game.Send(room.Picks[0], 2);
        // A quarter second in, the part is still moving and the next sign is hidden; at 1.75 s it
        // must sit exactly at X, Y.
        Game.Wait(0.25f);
        Vector3 halfway = O(room.Part).transform.localPosition;
        Assert.False(Active(room.NextSign));
        Game.Wait(1.5f);
        Vector3 at = O(room.Part).transform.localPosition;
        Assert.NotEqual((room.X, room.Y), (halfway.x, halfway.y));
        Assert.Equal((room.X, room.Y), (at.x, at.y));
        Assert.Equal(room.List + "_2", Sprite(room.Part));
        Assert.Equal(1, PlayerPrefs.GetInt(room.IconKey));
        Assert.Equal(room.List + "_2", PlayerPrefs.GetString(room.ChangeKey));
        // "Wall" lowercased gives "wall_sparkle", one of the objects Game made.
        Assert.True(O(room.Part.ToLower() + "_sparkle").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(Active(room.NextSign));
        Assert.Equal(scene == "Kitchen" ? adsAsked : adsAsked + 1, DXAdTool.Instance.touchAdsAsked);
    }

    // Every pick of the chain shows the next sign; entered again, each part comes back with its first
    // sprite and the chain ends with no sign shown.
    [Theory, MemberData(nameof(Scenes))]
    public void The_whole_chain_unlocks_in_order_and_comes_back(string scene)
    {
        Room room = Rooms[scene];
        Game.Load(scene);
        for (int step = 0; step < room.Picks.Length; step++)
        {
            Game.Send(room.Picks[step], 0);
            Game.Wait(2);
            Assert.False(Active(room.Signs[step]));
            // The last step has no next sign, so only the first half is tested there.
            Assert.True(step + 1 == room.Signs.Length || Active(room.Signs[step + 1]), room.Signs[step]);
        }
        Game.Load(scene);
        Game.Wait(1);
        Assert.All(room.Parts, part => Assert.True(Sprite(part).EndsWith("_0") && Collider(part), part));
        Assert.All(room.Signs, sign => Assert.False(Active(sign), sign));
    }

    [Theory, MemberData(nameof(Scenes))]
    public void A_pick_shows_no_next_sign_once_the_next_part_has_a_sprite(string scene)
    {
        Room room = Rooms[scene];
        Game.Load(scene);
        // Any sprite on the second part, even an unnamed one, is enough to keep its sign hidden.
        O(room.Parts[1]).GetComponent<SpriteRenderer>().sprite = new Sprite();
        Game.Send(room.Picks[0], 1);
        Game.Wait(2);
        Assert.False(Active(room.NextSign));
    }

    [Theory, MemberData(nameof(Scenes))]
    public void Praise_cycles_and_closes_the_lists(string scene)
    {
        Room room = Rooms[scene];
        Game.Load(scene);
        Game.Send("panel_open", 1);
        string[] praise = { "amazing (1)", "cool (1)", "perfect_02 (1)" };
        for (int call = 0; call < 3; call++)
        {
            Game.Send(room.Ok);
            Game.Wait(1);
            // After call n the first n+1 praise sounds are playing, none in Kitchen: after the
            // second call "amazing (1)" and "cool (1)" play but not "perfect_02 (1)".
            Assert.Equal(praise.Select((p, i) => scene != "Kitchen" && i <= call), praise.Select(Sounds));
        }
        Assert.True(Collider(room.Part));
        Assert.Empty(OpenLists);
        Game.Send("panel_open", 1);
        Assert.NotEmpty(OpenLists);
    }

    [Theory, MemberData(nameof(Scenes))]
    public void The_end_of_the_intro_hands_over_the_first_part(string scene)
    {
        Room room = Rooms[scene];
        Game.Load(scene);
        // Both are switched off by hand so the test sees "ok" turn them back on.
        O(room.FirstSign).GetComponent<tk2dButton>().enabled = false;
        O(room.Part).GetComponent<BoxCollider>().enabled = false;
        Game.Send("ok");
        Game.Wait(1);
        Assert.True(Button(room.FirstSign));
        Assert.True(Collider(room.Part));
        Assert.False(Active("girl"));
    }

    [Theory, MemberData(nameof(ScenesWithPanel))]
    public void A_bought_lock_stays_open(string scene)
    {
        // Lock 3 is in the price list at 1000; lock 1 is not.
        string lockIcon = "lockIcon_" + Rooms[scene].Locks + 3;
        Game.Load(scene);
        Game.Wait(1);
        int revenue = PlayerPrefs.GetInt("revenue");
        // The tap must land first, since LockIcon then acts on the tapped lock.
        Assert.True(Game.Tap(lockIcon));
        Game.Send("LockIcon");
        Game.Wait(1);
        Assert.True(Active("Purchaze_Pannel"));
        Assert.Equal("1000", Text("Coin_purchazed"));
        // While the panel is open the lock takes no tap, and nothing is paid until Coin.
        Assert.False(Button(lockIcon) || Collider(lockIcon));
        Assert.Equal(revenue, PlayerPrefs.GetInt("revenue"));
        Game.Send("Coin");
        Game.Wait(1);
        // Coin takes 1000 from whatever revenue there was, e.g. 0 becomes -1000, and shows it.
        Assert.Equal(revenue - 1000, PlayerPrefs.GetInt("revenue"));
        Assert.Equal((revenue - 1000).ToString(), Text("Coin_text"));
        Assert.Equal(1, PlayerPrefs.GetInt(lockIcon));
        Assert.False(Active(lockIcon) || Active("Purchaze_Pannel"));
        Assert.True(Button("Sign3"));
        Game.Load(scene);
        Game.Wait(1);
        Assert.False(O(lockIcon).GetComponent<SpriteRenderer>().enabled || Button(lockIcon) || Collider(lockIcon));
        Assert.True(Button("Sign3"));
    }

    [Theory, MemberData(nameof(ScenesWithPanel))]
    public void A_lock_outside_the_price_list_keeps_the_panels_price(string scene)
    {
        Game.Load(scene);
        // Lock 1 has no price of its own, so the panel keeps the "500" Game put there at load.
        Game.Tap("lockIcon_" + Rooms[scene].Locks + 1);
        Game.Send("LockIcon");
        Game.Wait(1);
        Assert.True(Active("Purchaze_Pannel"));
        Assert.Equal("500", Text("Coin_purchazed"));
    }

    [Fact]
    public void In_the_kids_room_a_tapped_lock_pays_at_once()
    {
        Game.Load("KidsRoom");
        Game.Tap("lockIcon_kd3");
        Game.Send("LockIcon");
        Game.Wait(1);
        // With no panel, revenue goes from 0 to -500 on the tap itself.
        Assert.Equal(-500, PlayerPrefs.GetInt("revenue"));
        Assert.Equal("-500", Text("Coin_text"));
        Assert.Equal(1, PlayerPrefs.GetInt("lockIcon_kd3"));
        Assert.True(Button("Sign3"));
        Assert.False(Active("lockIcon_kd3"));
    }

    [Theory, MemberData(nameof(Scenes))]
    public void Close_and_ok1_hand_the_lock_back(string scene)
    {
        Room room = Rooms[scene];
        string lockIcon = "lockIcon_" + room.Locks + 4;
        Game.Load(scene);
        Game.Tap(lockIcon);
        // The panel is opened and the lock's button turned off by hand, so Close is seen giving
        // the button back; ok1 is checked the same way with the collider.
        O("Purchaze_Pannel").SetActive(true);
        O(lockIcon).GetComponent<tk2dButton>().enabled = false;
        Game.Send("Close");
        Game.Wait(1);
        Assert.False(Active("Purchaze_Pannel"));
        Assert.True(Button(lockIcon));
        O("Not_Purched").SetActive(true);
        O(lockIcon).GetComponent<BoxCollider>().enabled = false;
        Game.Send("panel_open", 1);
        Game.Send("ok1");
        Game.Wait(1);
        Assert.False(Active("Not_Purched"));
        Assert.True(Collider(room.Part) && Collider(lockIcon));
        Assert.Empty(OpenLists);
    }

    [Theory, MemberData(nameof(Scenes))]
    public void The_mini_game_remembers_the_room(string scene)
    {
        MonoBehaviour room = Game.Load(scene);
        // Miniegame records the scene and asks for "main"; Run("load") with no argument must then
        // rebuild that same room.
        Game.Send("Miniegame");
        Game.Wait(1);
        Assert.Equal(scene, GameManager.Instance.Scene_mini);
        Assert.Equal("main", Application.levelAsked);
        Assert.True(O("bg_sound").GetComponent<AudioSource>().mute);
        Assert.StartsWith("loaded " + scene, Game.Run("load"));
        Assert.Equal(room.GetType(), Game.Room.GetType());
    }

    [Theory, MemberData(nameof(Scenes))]
    public void Escape_goes_back_to_the_selection(string scene)
    {
        Game.Load(scene);
        // Holding Escape for a single frame is enough to ask for "selection".
        Engine.Hold(KeyCode.Escape, Game.FrameSeconds);
        Assert.Equal("selection", Application.levelAsked);
    }

    [Theory, MemberData(nameof(Scenes))]
    public void Restat_forgets_the_saved_parts(string scene)
    {
        Room room = Rooms[scene];
        Game.Load(scene);
        Game.Send(room.Picks[0], 1);
        // restat is expected to leave the icon key at 0 and the change key at "", which are also
        // GetInt and GetString's results for a missing key.
        Game.Send("restat");
        Assert.Equal(0, PlayerPrefs.GetInt(room.IconKey));
        Assert.Equal("", PlayerPrefs.GetString(room.ChangeKey));
        Game.Load(scene);
        Game.Wait(1);
        Assert.Null(Sprite(room.Part));
        Assert.True(Active(room.FirstSign));
        Assert.False(Active(room.NextSign));
    }

    [Fact]
    public void All_nine_bedroom_picks_celebrate_once()
    {
        Game.Load("Bedroom");
        // Eight of the nine picks, without waiting for their moves; only the ninth,
        // painting_change, may start the final particles and both closing sounds.
        foreach (string pick in Rooms["Bedroom"].Picks.Take(8))
            Game.Send(pick, 1);
        Game.Wait(1);
        Assert.False(O("Final").GetComponent<ParticleSystem>().isPlaying);
        Game.Send("painting_change", 1);
        Game.Wait(1);
        Assert.True(O("Final").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(Sounds("mind blowing") && Sounds("magic"));
    }
}
