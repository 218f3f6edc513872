/*
 * Extensions converting between Vector2 and Vector3 through x and y; z becomes zero.
 */
using UnityEngine;

public static class  Utils
{
    public static Vector3 ToVector3(this Vector2 p)
    {
        return new Vector3(p.x, p.y);
    }

    public static Vector2 ToVector2(this Vector3 p)
    {
        return new Vector2(p.x, p.y);
    }
}
