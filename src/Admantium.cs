/*
 * An item that sells for the base value of its resource field.
 */
using UnityEngine;

public class Admantium : ResourceBase
{
}
