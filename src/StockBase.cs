/*
 * A stock part that sells for its resource's value and takes no attached parts.
 */
using UnityEngine;

public class StockBase : PartInterface, SellableInterface
{
	float SellableInterface.getPrice()
	{
		return getResource().getValue();
	}

	public override Part getPart()
	{
		return Part.Stock;
	}

	public override void addPart(PartInterface p)
	{

	}
}
