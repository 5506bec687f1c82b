/*
 * Static helper giving the distance between two points while ignoring their heights.
 */
using UnityEngine;

public class ToolsR {

    //Distance between two positions, ignoring height
   public  static float Distance2Pos(Vector3 pos1, Vector3 pos2)
    {
        // Vector3 is a struct, so zeroing y here leaves the caller's vectors unchanged.
        pos1.y = pos2.y = 0;
        return Vector3.Distance(pos1, pos2);
    }
}
