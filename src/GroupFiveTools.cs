/*
 * Runs a step where four draggable vegetable pieces named "1" to "4" are dropped onto two eye
 * targets. Each drop snaps the piece to a fixed slot, locks its drag and the eye's collider, and
 * adds it to the static Txts list. A PlayerPrefs string "value" counts the drops from "0" to "2".
 * On the drop that reaches "2", Update switches off the other tools' colliders. Three seconds
 * later DisappearVegetables fades the listed pieces, hides the eye and shows the next button.
 * Start must run before any drop so the counter and list begin empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class GroupFiveTools : MonoBehaviour {
	
	public GameObject[] tools;
	public UITexture eye;
	bool isEye1Done;
	bool isEye2Done;
	bool check;
	bool isNextToolsEnabled;
	/// <summary>
	/// Static, so all instances add to one list; Start on any instance replaces it with a new empty
	/// list.
	/// </summary>
	public static List<GameObject> Txts;
	public GameObject nextBtn;
	public bool isPress = true;
	
	void Start()
	{
		// The counter lives in PlayerPrefs under a key all instances share, so resetting it here
		// resets it for every piece.
		PlayerPrefs.SetString ("value", "0");
		Txts = new List<GameObject> ();
	}
	
	void Update()
	{
		// Only the drop that moves the counter from "1" to "2" sets check, so this block runs once
		// and only on that piece's instance.
		if (check && PlayerPrefs.GetString ("value")=="2") 
		{
			check = false;
			foreach(GameObject tool in tools)
			{
				// Every tool except the one whose name matches this object loses its collider.
				if(tool.name!=transform.name)
				{
					tool.collider.enabled = false;
				}
			}
			
			Invoke("DisappearVegetables",3f);
		}
	}
	
	void OnPress(bool pressed)
	{
		this.isPress = pressed;
		// While pressed, the piece shows the texture named after it; if released before either eye
		// flag is set, it shows the "v" variant instead, e.g. piece "3" loads "Vegetables/v3".
		transform.GetComponent<UITexture>().mainTexture = Resources.Load("Vegetables/"+transform.name) as Texture;
		transform.GetComponent<UITexture> ().MakePixelPerfect ();
		if (!pressed && !isEye1Done && !isEye2Done) {
			transform.GetComponent<UITexture>().mainTexture = Resources.Load("Vegetables/v"+transform.name) as Texture;
			transform.GetComponent<UITexture> ().MakePixelPerfect ();		
		}
	}
	
	void DisappearVegetables()
	{
		eye.gameObject.SetActive (false);
		foreach (GameObject txt in Txts) {
			txt.GetComponent<TweenAlpha> ().PlayForward ();
		}
		ShowSparkles.instance.ShowParticles ();
		nextBtn.SetActive (true);
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Only the four numbered pieces react, and each has its own fixed slot beside the eye.
		if(transform.name== "1" || transform.name=="2" || transform.name=="3" || transform.name=="4")
		{
		if(col.transform.name =="eye1")
		{
			print("a gya eye1");
			if(transform.name == "1")
			{
				transform.localPosition = new Vector3(122f,353f,0f);
			}
			
			if(transform.name == "2")
			{
				transform.localPosition = new Vector3(-4f,353f,0f);
			}
			if(transform.name == "3")
			{
				transform.localPosition = new Vector3(-155f,353f,0f);
			}
			if(transform.name == "4")
			{
				transform.localPosition = new Vector3(-285f,353f,0f);
			}
			
			transform.GetComponent<UIDragObject>().enabled = false;
			isEye1Done = true;
			
			// Switching off the eye's collider stops a second piece from landing on the same eye.
			col.transform.collider.enabled = false;
			string value = PlayerPrefs.GetString ("value");
			
			// First drop: "0" becomes "1". Second drop: "1" becomes "2" and check is set. Any
			// other stored value is written back unchanged.
			if(value=="0")
			{
				value = "1";
			}
			
			else if(value == "1")
			{
				value = "2";
				check = true;
			}
			
			PlayerPrefs.SetString("value",value);
			
			
			
			
			
			Txts.Add(transform.gameObject);
		}
		}
		
		if(transform.name== "1" || transform.name=="2" || transform.name=="3" || transform.name=="4")
		{
			if(col.transform.name =="eye2")
		{
			// Slots for the second eye, chosen the same way as for eye1.
			if(transform.name == "1"){transform.localPosition = new Vector3(253f,356f,0f);}
			if(transform.name == "2"){transform.localPosition = new Vector3(121f,353f,0f);}
			if(transform.name == "3"){transform.localPosition = new Vector3(-24f,353f,0f);}
			if(transform.name == "4"){transform.localPosition = new Vector3(-156f,353f,0f);}
			
			transform.GetComponent<UIDragObject>().enabled = false;
			isEye2Done = true;
			
			col.transform.collider.enabled = false;
			string value = PlayerPrefs.GetString ("value");
			
			if(value=="0")
			{
				value = "1";
			}
			
			else if(value == "1")
			{
				value = "2";
				check = true;
			}
			
			PlayerPrefs.SetString("value",value);

			
			
			
			
			Txts.Add(transform.gameObject);
		}
		}
		
	
	}
	
	void OnTriggerExit(Collider col)
	{
		
	}
	
	void EnableTowel()
	{
	
	}
	
	/// <summary>
	/// Sets the flag and shows the next button.
	/// </summary>
	void ShowNextTools()
	{
		isNextToolsEnabled = true;
		nextBtn.SetActive (true);
	}
	
	
}
