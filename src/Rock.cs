/*
 * A rock item that always sells for a fixed 3.
 */
using UnityEngine;

public class Rock : MonoBehaviour, SellableInterface
{
    float SellableInterface.getPrice()
    {
        return 3;
    }
}
