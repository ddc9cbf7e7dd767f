/*
 * The base for weapon parts. It holds a public resource field and a part kind, which is NA unless
 * overridden; HandleBase uses the kind to place and limit attached parts.
 */
using UnityEngine;

public enum Part { Barrel, Stock, Handle, NA }

public abstract class PartInterface : MonoBehaviour
{

    public InGameResource resource;

    public virtual InGameResource getResource()
    {
        return resource;
    }

    public virtual Part getPart()
    {
        return Part.NA;
    }

    public virtual void addPart(PartInterface p)
    {

    }

}
