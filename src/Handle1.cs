/*
 * A handle part; its pricing and attaching come from HandleBase.
 */
using UnityEngine;

public class Handle1 : HandleBase
{

}
