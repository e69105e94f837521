using UnityEngine;
using System.Collections;

public class ShowMessage : MonoBehaviour
{
	public static ShowMessage showMessageScript;
	public UILabel msgLabel;

	void Start()
	{
		showMessageScript=this;
		msgLabel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the text for 2 s; a new message restarts the 2 s.
	/// </summary>
	public void showMsg(string msg)
	{
		msgLabel.text=msg;
		msgLabel.gameObject.SetActive(true);
		StopCoroutine("HideMsg");
		StartCoroutine("HideMsg");
	}

	private IEnumerator HideMsg()
	{
		yield return new WaitForSeconds(2);
		msgLabel.gameObject.SetActive(false);
	}
}
