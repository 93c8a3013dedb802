using UnityEngine;

/// <summary>
/// A candidate hidden object of a location: its object, the name its label is found by, and its
/// shadow if it has one.
/// </summary>
public class SceneObject
{
    public GameObject obj;
    public string canvasName;
    public GameObject shadow;
}
