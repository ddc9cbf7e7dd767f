/*
 * Gives each resource kind the base sale value used by parts and resources. Rock, Iron, Steel and
 * Admantium have set values; NA, like any other value, is worth 0.
 */
using UnityEngine;

public enum InGameResource
{
    Admantium, Iron, Rock, Steel, NA
}

static class InGameResourceMethods
{
    public static float getValue(this InGameResource r)
    {
        switch (r)
        {
            case InGameResource.Rock:
                return 3;
            case InGameResource.Iron:
                return 5;
            case InGameResource.Steel:
                return 50;
            case InGameResource.Admantium:
                return 200;
            default:
                return 0;
        }
    }
}
