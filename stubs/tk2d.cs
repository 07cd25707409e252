// Stand-in for 2D Toolkit's button and text mesh, which no registry serves: the button's on/off
// state and the mesh's text.
using UnityEngine;

public class tk2dButton : Behaviour { }

public class tk2dTextMesh : Behaviour
{
    public string text { get; set; } = "";
}
