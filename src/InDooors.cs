/*
 * A hit opens a fixed app-list page, but only when the server's admode value is "0". The two
 * callback methods do nothing.
 */
using UnityEngine;

public class InDooors : MonoBehaviour
{
	void Start ()
	{
		
		
	}
	
	void Update ()
	{
		
		
	}
	
	void HitRoutine()
	{

		if(SylaRiaFramework.Server.GetBind("admode")=="0"){
			Application.OpenURL("http://apps.example/app_link/app_list1.php");
		}
	}

	void AdfurikunWallAdClose(){
	}
	void AdfurikunWallAdNotDisplayed(){
	}


}
