/*
 * At start, gives each direct child of every listed cloud group this object's shared material; the
 * listed renderers are used only to reach their transforms.
 */
using UnityEngine;
using System.Collections.Generic;

public class CloudsShareMat : MonoBehaviour
{

    public List<Renderer> CloudGroupList = new List<Renderer>();
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < CloudGroupList.Count; i++)
        {
            for (int j = 0; j < CloudGroupList[i].transform.childCount; j++)
            {
                CloudGroupList[i].transform.GetChild(j).GetComponent<Renderer>().material = GetComponent<Renderer>().sharedMaterial;//设置为同一材质球
            }
        }
    }
}
