/*
 * Shows and hides a loading panel through the static Instance, which is set in Start, so callers
 * must wait until Start has run.
 */
using UnityEngine;

public class LoadData : MonoBehaviour {
    public GameObject loadDataObj;
    public static LoadData Instance;
    void Start()
    {
        Instance = this;
        loadDataObj.SetActive (false);
    }

    public void ShowLoadData()
    {
        loadDataObj.SetActive (true);
    }

    public void HideLoadData()
    {
        loadDataObj.SetActive (false);
    }


}
