/*
 * Runs a three-step face wash. The same script sits on each tool, and the GameObject name (shampo,
 * foam, shower) picks the behavior, so each instance keeps its own flags. Holding shampo on a face
 * for four seconds arms the soap step. Rubbing foam raises faceFoam to opaque, and the shower
 * fades foam and dirt while adding drops. Releasing an armed tool disables it and enables the next
 * entry in tools, and the shower step finally shows nextBtn.
 */
using UnityEngine;

public class WashingController : MonoBehaviour {
	public GameObject shampoAnim;
	public bool isPress=true;
	public GameObject[] tools;
	public UITexture faceFoam;
	public UITexture faceDirt;
	public UITexture waterDrop;
	public UITexture faceDrop;
	public GameObject waterFall;
	bool isSoapEnable;
	bool isShowerEnable;
	bool isNextToolsEnabled;
	public GameObject nextBtn;
	/// <summary>
	/// Each name check runs on its own, so a tool whose name matches none of them only updates
	/// isPress.
	/// </summary>
	void OnPress(bool pressed){
		isPress=pressed;
		if(transform.name=="shampo" && pressed){
			transform.GetComponent<TweenScale>().enabled=false;
			transform.GetComponent<UITexture>().mainTexture=Resources.Load("bottleTilt") as Texture;
			transform.GetComponent<UITexture>().MakePixelPerfect();
		}
		if(transform.name=="foam" && pressed){
			transform.GetComponent<TweenScale>().enabled=false;

		}

		if(transform.name=="shower" && pressed){
			
			waterFall.particleEmitter.emit=true;
			waterFall.audio.Play();
			transform.GetComponent<TweenScale>().enabled=false;
			transform.GetComponent<UITexture>().mainTexture=Resources.Load("shower2") as Texture;
			transform.GetComponent<UITexture>().MakePixelPerfect();
		}

		// tools is indexed in step order: once soap is armed, releasing the shampoo turns tools[0]
		// off and tools[1] on.
		if(transform.name=="shampo"&& !pressed){
			transform.GetComponent<TweenScale>().enabled=true;
			transform.GetComponent<UITexture>().mainTexture=Resources.Load("bottle") as Texture;
			transform.GetComponent<UITexture>().MakePixelPerfect();
			if(isSoapEnable){
				shampoAnim.SetActive(false);
				tools[0].collider.enabled=false;
				tools[0].GetComponent<TweenScale>().enabled=false;
				tools[1].collider.enabled=true;
				tools[1].GetComponent<TweenScale>().enabled=true;
			}

		}

		if(transform.name=="foam"&& !pressed){
			transform.GetComponent<TweenScale>().enabled=true;
			transform.audio.Stop();
			if(isShowerEnable){
				tools[1].collider.enabled=false;
				tools[1].GetComponent<TweenScale>().enabled=false;
				tools[2].collider.enabled=true;
				tools[2].GetComponent<TweenScale>().enabled=true;
			}
			
		}

		if(transform.name=="shower"&& !pressed){
			waterFall.particleEmitter.emit=false;
			waterFall.audio.Stop();
			transform.GetComponent<TweenScale>().enabled=true;
			transform.GetComponent<UITexture>().mainTexture=Resources.Load("shower") as Texture;
			transform.GetComponent<UITexture>().MakePixelPerfect();
			if(isNextToolsEnabled){
				tools[2].collider.enabled=false;
				tools[2].GetComponent<TweenScale>().enabled=false;
			}
		}


	}
	void OnTriggerEnter(Collider col){
		if(transform.name =="foam"){
			if(col.transform.name=="face" || col.transform.name=="face1" || col.transform.name=="face2"){
				// Each contact with a face adds 0.05 alpha, so starting from 0 it takes about 20
				// entries to reach 1.0 and arm the shower. The three face collider names all count
				// the same.
				faceFoam.alpha+=0.05f;
				transform.audio.Play();
				if(faceFoam.alpha>=1.0f){
					EnableShower();
				}
			}
		}
		if(transform.name =="shower"){
			if(col.transform.name=="face" || col.transform.name=="face1" || col.transform.name=="face2"){
				faceFoam.alpha-=0.05f;
				faceDirt.alpha-=0.05f;
				waterDrop.alpha+=0.05f;
				faceDrop.alpha+=0.05f;
				// Finishing depends on faceFoam alone, so the dirt and drop alphas may not have
				// reached their limits when nextBtn appears.
				if(faceFoam.alpha<=0.0f){
					ShowNextTools();
				}
			}
		}

	}
	void OnTriggerStay(Collider col){
		if(transform.name == "shampo"){
			// The IsInvoking check stops repeated stay callbacks from rescheduling EnableSoap, so
			// the four-second timer starts once per contact; OnTriggerExit cancels it.
			if((col.transform.name=="face" || col.transform.name=="face1" || col.transform.name=="face2") && !IsInvoking("EnableSoap")){
				print("a gya");
				shampoAnim.SetActive(true);
				Invoke("EnableSoap",4.0f);
			}
			
		}
	}
	void OnTriggerExit(Collider col){
		if(transform.name=="shampo"){
			if(col.transform.name=="face" || col.transform.name=="face1" || col.transform.name=="face2"){
				print ("chala gya");
				shampoAnim.SetActive(false);
				CancelInvoke("EnableSoap");
			}
		}


	}
	void EnableSoap(){
		isSoapEnable=true;
	}
	void EnableShower(){
		isShowerEnable=true;
	}
	void ShowNextTools(){
		isNextToolsEnabled=true;
		nextBtn.SetActive(true);
	}

	

}
