/*
 * Map graph node: a scene object, its id and successor nodes.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapNode {
    public GameObject self;
    public List<MapNode> next;
    public List<int> nextId;
    public int id;
    
}
