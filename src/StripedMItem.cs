/*
 * A serializable pair of sprites, one horizontal and one vertical, editable in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class StripedMItem
{
    public Sprite horizontal;
    public Sprite vertical;
}
