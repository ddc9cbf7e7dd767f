/*
 * A barrel part; its price and part kind come from BarrelBase.
 */
using UnityEngine;

public class Barrel2 : BarrelBase
{
}
