/*
 * The handle is the core of an assembled weapon. A part that hits it is snapped on as a child,
 * with at most one part of each kind. The sale price adds up the values of the handle and every
 * attached part, with a bonus for each extra part.
 */
using UnityEngine;

public abstract class HandleBase : PartInterface, SellableInterface
{


    float SellableInterface.getPrice()
    {
        float price = 0;
        PartInterface[] parts = gameObject.GetComponentsInChildren<PartInterface>();
        foreach (PartInterface p in parts)
        {
            price += p.getResource().getValue();
        }
        // The count includes the handle, and each part beyond the first adds 10% before flooring.
        // For example, an Iron handle (5), an Iron stock (5) and a Steel barrel (50) give 60, and
        // 60 * 1.2 = 72.
        return Mathf.Floor(price * (1 + (this.GetComponentsInChildren<PartInterface>().Length - 1) / 10f));
    }

    public override Part getPart()
    {
        return Part.Handle;
    }

    public override void addPart(PartInterface p)
    {
        // The search includes the handle itself, so a second handle is never attached, and a
        // second barrel or stock is ignored.
        if (!containsPart(p.getPart()))
        {
            // Clears whatever the player holds, so the carrier stops pulling the part toward the
            // camera once it is parented here.
            GameObject.Find("Body").GetComponentInChildren<holdObject>().emptyHands();

            if (p.getPart() == Part.Barrel)
            {
                // Offsets are in the handle's local frame: the barrel goes 1.4 units forward and
                // the stock 0.8 back. A part of any other kind keeps its position but is still
                // parented.
                p.gameObject.transform.position = gameObject.transform.position + gameObject.transform.TransformDirection(new Vector3(0, 0.1f, 1.4f));
            }
            else if (p.getPart() == Part.Stock)
            {
                p.gameObject.transform.position = gameObject.transform.position + gameObject.transform.TransformDirection(new Vector3(0, 0.1f, -0.8f));
            }
            p.gameObject.transform.rotation = gameObject.transform.rotation;
            p.gameObject.transform.SetParent(gameObject.transform);

            // Without its Rigidbodies, the part moves with the handle instead of being simulated
            // on its own.
            foreach (Rigidbody r in p.gameObject.GetComponentsInChildren<Rigidbody>())
            {
                Destroy(r);
            }
        }
    }

    bool containsPart(Part p)
    {
        PartInterface[] parts = this.GetComponentsInChildren<PartInterface>();
        if (parts != null)
        {
            foreach (PartInterface temp in parts)
            {
                if (temp.getPart() == p)
                {
                    return true;
                }
            }
        }
        return false;
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.GetComponent<PartInterface>() != null)
        {
            addPart(col.gameObject.GetComponent<PartInterface>());
        }
    }
}
