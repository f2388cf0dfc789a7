/*
 * On awake, appends the four inspector-set int arrays to one static list shared by every instance.
 */
using UnityEngine;
using System.Collections;

public class UnlockedArray : MonoBehaviour
{
    public static ArrayList ItemsList = new ArrayList();
    public int[] Heal;
    public int[] Socks;
    public int[] Vamp;
    public int[] Decoration;

    // Use this for initialization
    void Awake()
    {
        // The order sets the list positions: Heal 0, Socks 1, Vamp 2, Decoration 3; each further
        // Awake appends four more.
        ItemsList.Add(Heal);
        ItemsList.Add(Socks);
        ItemsList.Add(Vamp);
        ItemsList.Add(Decoration);
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
