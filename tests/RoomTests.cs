using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of shared/JOBS.md in every room, through the room scripts as the example's scene joins
/// them. The engine's scene, time and PlayerPrefs are shared, so each test starts afresh.
/// </summary>
public class RoomTests
{
    /// <summary>A room's unlock chain in sign order: pick method, part and sign of each step.</summary>
    record Room(string Ok, string List, string ChangeKey, string IconKey, float X, float Y, string Locks, string[] Picks, string[] Parts, string[] Signs)
    {
        public string Part => Parts[0];
        public string FirstSign => Signs[0];
        public string NextSign => Signs[1];
    }

    static Room Chain(string ok, string list, string changeKey, string iconKey, float x, float y, string locks, string chain)
    {
        string[][] steps = chain.Split(", ").Select(step => step.Split(' ')).ToArray();
        return new Room(ok, list, changeKey, iconKey, x, y, locks, steps.Select(s => s[0]).ToArray(), steps.Select(s => s[1]).ToArray(), steps.Select(s => s[2]).ToArray());
    }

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

    public RoomTests()
    {
        PlayerPrefs.DeleteAll();
        Application.levelAsked = null;
        GameManager.Instance.Scene_mini = null;
    }

    static GameObject O(string name) => Game.Objects[name];
    static bool Active(string name) => O(name).activeInHierarchy;
    static bool Button(string name) => O(name).GetComponent<tk2dButton>().enabled;
    static bool Collider(string name) => O(name).GetComponent<BoxCollider>().enabled;
    static string Sprite(string name) => O(name).GetComponent<SpriteRenderer>().sprite?.name;
    static string Text(string name) => O(name).GetComponent<tk2dTextMesh>().text;
    static bool Sounds(string name) => O(name).GetComponent<AudioSource>().isPlaying;
    static IEnumerable<GameObject> OpenLists => Game.Objects.Values.Where(o => o.activeSelf && o.name.EndsWith("_panel"));

    // Job 3.
    [Theory, MemberData(nameof(Scenes))]
    public void A_pick_flies_the_part_into_place_and_saves_it(string scene)
    {
        Room room = Rooms[scene];
        Game.Load(scene);
        int adsAsked = DXAdTool.Instance.touchAdsAsked;
        Game.Send(room.Picks[0], 2);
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
        Assert.True(O(room.Part.ToLower() + "_sparkle").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(Active(room.NextSign));
        Assert.Equal(scene == "Kitchen" ? adsAsked : adsAsked + 1, DXAdTool.Instance.touchAdsAsked);
    }
}
