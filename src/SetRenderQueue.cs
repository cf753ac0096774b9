/*
 * Makes this object's renderer, or its particle system's renderer if it has none, draw at
 * renderQueue. It does this by giving the renderer its own material copy and reassigning that
 * copy's queue every frame. OnDestroy destroys the copy.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour {
	
	
	public int renderQueue = 0;
	
	private Material mMat;
	
	private Renderer ren;
	
	void Start () 
	{
		
		ren = renderer;
		
		if (ren == null) 
		{
			
			ParticleSystem ps = GetComponent<ParticleSystem>();
			
			if (ps != null)            
				ren = ps.renderer; // if you are using particles

		}
		
	}
	
	// Update is called once per frame

	
	void Update () 
	{
		
		if (ren != null)
		{

			// The copy is made once, so changing its queue leaves the shared material and any
			// other objects using it untouched.
			if (mMat == null)
				mMat = new Material(ren.sharedMaterial);
			
			mMat.renderQueue = renderQueue;
			
			ren.material = mMat;

		}
		
	}
	
	void OnDestroy () 
	{
		
		if (mMat != null)            
		Destroy(mMat);
	
	}
}
