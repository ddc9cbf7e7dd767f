/*
 * A raw resource item that sells for its resource kind's base value.
 */
using UnityEngine;

public abstract class ResourceBase : MonoBehaviour, SellableInterface
{
    public InGameResource resource;
    float SellableInterface.getPrice()
    {
        return resource.getValue();
    }
}
