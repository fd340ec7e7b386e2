using UnityEngine;
using UnityEngine.UI;

public class GCSplashImage : MonoBehaviour 
{
	public float m_ImageShowTime;
	public float m_ImageExistTime;
	public float m_ImageGoneTime;
	public Image m_Image;
	public enum ShowWay{
		Fadeout = 0,
		Nochange = 1,
		Fadein = 2
	}
	bool m_Start;
	/// <summary>
	/// Alpha on a 0..255 scale; it is divided by 255 for Color, which takes channels in 0..1.
	/// </summary>
	float m_alpha = 255f;
	void Show()
	{

	
	}
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () 
	{
		if (m_Start) 
		{
			// ReduceColorAlpha returns true while fading, so m_Start is cleared once it is done.
			if(!ReduceColorAlpha())
				m_Start = false ;
		}
	}

	bool TryToChange(ShowWay showway)
	{
		return true;
	}

	//1>0
	bool ReduceColorAlpha()
	{
		m_alpha -= 8f;
		m_Image.color = new Color (1f, 1f, 1f, m_alpha / 255f);
		if (m_alpha <= 0f) 
		{
			return false;
		}
		return true;
	}

	//0>1
	bool AddColorAlpha()
	{
		m_alpha +=8f;
		m_Image.color = new Color (1f, 1f, 1f, m_alpha / 255f);
		if (m_alpha >= 254f) 
		{
			return false;
		}
		return true;
	}
}
