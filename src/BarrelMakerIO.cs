/*
 * Turns a resource dropped onto this object into a barrel after a delay. On a collision, the name
 * prefix of the incoming object picks a build time and a spawn action. Both go to the MakerTimer
 * on a parent, and the input is destroyed only if the timer accepts the job. When the time is up,
 * the action copies the scene object Barrel1, Barrel2 or Barrel3 and places it 1.5 units behind
 * this object along world z.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarrelMakerIO : MonoBehaviour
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
        System.Action Barrel1 = delegate
                          {
                              GameObject Article = GameObject.Instantiate(GameObject.Find("Barrel1"));
                              Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, -1.5F);
                          };
        System.Action Barrel2 = delegate
                          {
                              GameObject Article = GameObject.Instantiate(GameObject.Find("Barrel2"));
                              Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, -1.5F);
                          };
        System.Action Barrel3 = delegate
                          {
                              GameObject Article = GameObject.Instantiate(GameObject.Find("Barrel3"));
                              Article.transform.position = this.gameObject.transform.position + new Vector3(0, 0, -1.5F);
                          };
        if (objectName.StartsWith("Iron"))
        {
            // startTimer returns false while another build is running, so the input survives and
            // can be dropped again. Iron takes 5 s, Steel 10 s and Admantium 20 s; StartsWith lets
            // copies named like "Iron(Clone)" match.
            if (progressbar.startTimer(5, Barrel1)) Destroy(col.gameObject);
        }
        else if (objectName.StartsWith("Steel"))
        {
            if (progressbar.startTimer(10, Barrel2)) Destroy(col.gameObject);
        }
        else if (objectName.StartsWith("Admantium"))
        {
            if (progressbar.startTimer(20, Barrel3)) Destroy(col.gameObject);
        }
    }
}
