using UnityEngine;
using System;


public class NotDD : MonoBehaviour {

	bool forceDel = true;
	// Use this for initialization
	void Awake () {
		//解决Sdk重复调用的问题
		IOSSDK[] iSDKs = UnityEngine.Object.FindObjectsOfType<IOSSDK>(); 
		if(iSDKs.Length == 1)
		{
			forceDel = false;
		}
		else if(forceDel)
		{
			//本场景有已存对象则删除新的不需要的对象
			Destroy(this.gameObject);
		}
	}
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
}
