/*
 * A barrel part that sells for its resource's value and takes no attached parts.
 */
using UnityEngine;

public abstract class BarrelBase : PartInterface, SellableInterface
{
    float SellableInterface.getPrice()
    {
        return getResource().getValue();
    }

    public override Part getPart()
    {
        return Part.Barrel;
    }

    public override void addPart(PartInterface p)
    {

    }
}
