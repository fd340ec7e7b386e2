/*
 * Keeps an application-wide list of debug lines and draws them with IMGUI as a scrollable box over
 * most of the screen, plus a bottom-centered Clear button. Drawing happens only while m_isActive
 * is set, via SetActive or a four-finger touch; OnRelease drops the list when the singleton
 * instance is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Diagnostics;

public class OnScreenLog : AppSingleton<OnScreenLog>
{

#region Constants
	
	private const float	k_logBoxWidthPercentage = 0.98f;
	private const float	k_logBoxHeightPercentage = 0.95f;
	private const float	k_clearbuttonWidthPercentage = 0.25f;
	private const float	k_clearbuttonHeightPercentage = 0.05f;
	private const int	k_concurrentTouchesRequired = 4;
	private const float	k_textScreenPerc = 0.02f;

#endregion

#region Private Variables
	
	private Vector2					m_scrollPosition	= Vector2.zero;
	private Rect					m_clearButtonRect;
	private List<string> 			m_log				= new List<string>();
	private bool					m_isActive;

#endregion

#region Monobehaviour Functions
	
	public override void OnAwake()
	{
		m_log = new List<string>();
		m_log.Add("OnScreenLog::OnAwake: OK");
	}
	
	private void Start()
	{
		float width		= k_clearbuttonWidthPercentage * Screen.width;
		float height	= k_clearbuttonHeightPercentage * Screen.height;
		
		m_clearButtonRect	= new Rect(Screen.width / 2 - width / 2, Screen.height - height, width, height);
	}
	
	[Conditional("DEBUG")]
	private void Update()
	{
		// Without DEBUG this call is compiled out, so touch toggling and scrolling stop.
		CheckTouchInput();
	}

	private void OnGUI()
	{
		if (!m_isActive)
			return;

		float lineHeight	= k_textScreenPerc * Screen.height;
		Rect logBox			= new Rect(0, 0, k_logBoxWidthPercentage * Screen.width, k_logBoxHeightPercentage * Screen.height);
		// Content height is lineHeight times line count, e.g. a 1000 px screen gives 20 px lines,
		// so 50 lines need 1000 px.
		m_scrollPosition	= GUI.BeginScrollView(logBox, m_scrollPosition, new Rect(0, 0, logBox.width, lineHeight * m_log.Count));
		for (int i = 0; i < m_log.Count; ++i)
			GUI.Label(new Rect(0, i * lineHeight, logBox.width, lineHeight), m_log[i]);
		GUI.EndScrollView();

		if (GUI.Button(m_clearButtonRect, "Clear"))
			m_log.Clear();
	}
	
#endregion

#region Private Functions

	[Conditional("DEBUG")]
	private void CheckTouchInput()
	{
		if(Input.touchCount == k_concurrentTouchesRequired)
		{
			// Only the newest touch's Began phase counts, so holding four fingers toggles once,
			// not every frame.
			if(Input.GetTouch(Input.touchCount - 1).phase == TouchPhase.Began)
			{
				m_isActive = !m_isActive;
			}
		}
		
		if(Input.touchCount > 0)
		{
			// Adds the first touch's vertical drag to the scroll offset each frame.
			m_scrollPosition.y += Input.GetTouch(0).deltaPosition.y;
		}
	}

#endregion

#region Public Methods

	public void SetActive(bool in_active)
	{
		m_isActive = in_active;
	}

	/// <summary>
	/// Logs a message onto the game screen for debugging purposes.
	/// </summary>
	/// <param name="in_msg">Message.</param>
	public void Log(string in_msg)
	{
		m_log.Add(in_msg);
	}

#endregion

	public override void OnRelease()
	{
		if (m_log != null)
		{
			m_log.Clear();
			m_log = null;
		}
	}
}
