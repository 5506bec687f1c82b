/*
 * Ad hook component with a static instance field. ShowAds always returns false and ShowRewordAds
 * does nothing, so no ad is ever shown.
 */
using UnityEngine;

public class UnityAds :MonoBehaviour{

		public  static UnityAds unityads =null;
		
		private string androidGameId = "YOUR_UNITY_ADS_GAME_ID" ;
		private string zoneId = "video" ;
	
		 
		private bool enableTestMode=false;
	
		void  Start () {
			
		}
		
		// Update is called once per frame
		void  Update () {
			
		}

	public  bool ShowAds(){
		return false;
	}


		public  void ShowRewordAds() {

		}


}
