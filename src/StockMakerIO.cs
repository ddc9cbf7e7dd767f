/*
 * Turns a resource dropped onto this object into a stock after a delay. On a collision, the name
 * prefix of the incoming object picks a build time and a spawn action. Both go to the MakerTimer
 * on a parent, and the input is destroyed only if the timer accepts the job. When the time is up,
 * the action copies the scene object StockType1, StockType2 or StockType3 and places it one unit
 * behind this object along world z.
 */
using UnityEngine;
using UnityEngine.UI;

public class StockMakerIO : MonoBehaviour
{
    MakerTimer progressbar;
    // Use this for initialization
    void Start()
    {
        progressbar = this.GetComponentInParent<MakerTimer>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {
        string objectName = col.gameObject.name;
        System.Action stock1 = delegate
                         {
                             GameObject Article = GameObject.Instantiate(GameObject.Find("StockType1"));
                             Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, -1F);
                         };
        System.Action stock2 = delegate
                         {
                             GameObject Article = GameObject.Instantiate(GameObject.Find("StockType2"));
                             Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, -1F);
                         };
        System.Action stock3 = delegate
                         {
                             GameObject Article = GameObject.Instantiate(GameObject.Find("StockType3"));
                             Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, -1F);
                         };
        if (objectName.StartsWith("Iron"))
        {
            // While another build is running, startTimer returns false and the input stays in the
            // world. Iron takes 5 s, Steel 10 s and Admantium 20 s.
            if (progressbar.startTimer(5, stock1)) Destroy(col.gameObject);
        }
        else if (objectName.StartsWith("Steel"))
        {
            if (progressbar.startTimer(10, stock2)) Destroy(col.gameObject);
        }
        else if (objectName.StartsWith("Admantium"))
        {
            if (progressbar.startTimer(20, stock3)) Destroy(col.gameObject);
        }
    }
}
