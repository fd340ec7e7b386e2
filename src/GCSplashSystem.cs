/*
 * Collects the GCSplashImage of each direct child of m_UIGCSplash into m_ImagesArray on Start,
 * after any entries set in the Inspector; the other methods are empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class GCSplashSystem : MonoBehaviour {

	public List<GCSplashImage> m_ImagesArray;
	public GameObject m_UIGCSplash;
	GCSplashImage m_CurGCSplashImage;

	void Start(){
		// A child without GCSplashImage adds null.
		for (int i = 0; i < m_UIGCSplash.transform.childCount; ++i) {
			GCSplashImage obj = m_UIGCSplash.transform.GetChild(i).gameObject.GetComponent<GCSplashImage>();
			m_ImagesArray.Add(obj);
			}
	}

	void startLogo()
	{
	}

	void Transform(GCSplashImage GCSplashImage)
	{
	}

	void Update()
	{
	}
}
