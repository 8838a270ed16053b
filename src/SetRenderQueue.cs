/*
 * Keeps a set render queue on this object's renderer, falling back in Start to its
 * ParticleSystem's renderer. Every frame it assigns a fresh copy of the shared material with
 * renderQueue set and destroys the previous copy, so one copy lives at a time. OnDestroy frees the
 * last copy.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour {
	public int renderQueue ;
	private Material mMat;
	Renderer ren ;
	void Start () {
		 ren =renderer;
		if(ren==null) {
			ParticleSystem par = GetComponent<ParticleSystem>();
			if(par != null)	{
				ren = par.renderer;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(ren!=null) {
			Material oldMat = mMat;
			mMat = new Material (ren.sharedMaterial);
			mMat.renderQueue=renderQueue;
			ren.material=mMat;
			if(oldMat != null) {
				Destroy(oldMat);
			}
		}
	}
	
	void OnDestroy() {
		if(mMat != null)	{
			Destroy(mMat) ;
		}
	}
}
