/*
 * Data-only record of a map character: visuals, direction, speed, wait, quest and node links.
 */
using UnityEngine;

public class Character {
    public bool fbFriend;
    public Vector3 dir;
    public GameObject icon;
    public GameObject shadow;
    public string quest;
    public float wait;
    public float speed;
    public MapNode current;
    public MapNode next;    
}
