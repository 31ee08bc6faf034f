using UnityEngine;
using System;

/// <summary>
/// In-game dialogs made of objects: a backdrop in front of everything that swallows taps, the
/// message in a TextMesh, and buttons tapped like any other.
/// </summary>
public class DialogManager : MonoBehaviour
{
	public static DialogManager Instance;
	string[] label=new string[3];

	void Awake ()
	{
		Instance=this;
	}

	public void SetLabel(string decide, string cancel, string close)
	{
		label=new string[]{decide,cancel,close};
	}

	/// <summary>
	/// The decide button answers true, the cancel button false.
	/// </summary>
	public void ShowSelectDialog(string msg, Action<bool> callback)
	{
		GameObject dialog=Show(msg);
		AddButton(dialog,"DialogDecide",label[0],true,callback,-1);
		AddButton(dialog,"DialogCancel",label[1],false,callback,1);
	}

	/// <summary>
	/// The close button answers true.
	/// </summary>
	public void ShowSubmitDialog(string msg, Action<bool> callback)
	{
		AddButton(Show(msg),"DialogClose",label[2],true,callback,0);
	}

	/// <summary>
	/// The server adds the chips, the client's copy is refreshed, then the message shows.
	/// </summary>
	public void AddChip(int n, string msg)
	{
		SylaRiaFramework.Server.AddChip(n);
		SylaRiaFramework.User.chip=SylaRiaFramework.Server.chip;
		ShowSubmitDialog(msg,null);
	}

	GameObject Show(string msg)
	{
		GameObject dialog=new GameObject("Dialog");
		dialog.transform.position=new Vector3(0,0,-50);
		dialog.AddComponent<TextMesh>().text=msg;
		dialog.AddComponent<BoxCollider2D>().size=new Vector2(1000,1000);
		return dialog;
	}

	void AddButton(GameObject dialog, string name, string text, bool answer, Action<bool> callback, float x)
	{
		GameObject button=new GameObject(name);
		button.transform.parent=dialog.transform;
		button.transform.position=new Vector3(x,-1,-51);
		button.AddComponent<TextMesh>().text=text;
		button.AddComponent<BoxCollider2D>();
		DialogButton db=button.AddComponent<DialogButton>();
		db.answer=answer;
		db.callback=callback;
	}
}

/// <summary>
/// A dialog's button: closes the dialog and gives its answer to the callback.
/// </summary>
public class DialogButton : MonoBehaviour
{
	public bool answer;
	public Action<bool> callback;

	void HitRoutine()
	{
		Destroy(transform.parent.gameObject);
		if(callback!=null)
		{
			callback(answer);
		}
	}
}
