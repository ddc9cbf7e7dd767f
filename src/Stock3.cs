/*
 * A stock part; its price and part kind come from StockBase.
 */
using UnityEngine;

public class Stock3 : StockBase
{

}
