/*
 * Holds inspector-set web view inputs for an NPDisabledFeatureDemo subclass: a URL, HTML text,
 * JavaScript, an evaluation string and a list of URL schemes.
 */
using UnityEngine;

namespace VoxelBusters.NativePlugins.Demo
{
	using Internal;

	public class WebViewDemo : NPDisabledFeatureDemo
	{		
		#region Fields
		
		[SerializeField]
		private string				m_url;
		
		/// <summary>
		/// Multiline(6) gives this field a six-line text box in the inspector.
		/// </summary>
		[SerializeField, Multiline(6)]
		private string				m_HTMLString;
		
		[SerializeField]
		private string				m_javaScript;
		
		[SerializeField]
		private string				m_evalString;
		
		/// <summary>
		/// Defaults to three schemes: unity, mailto and tel.
		/// </summary>
		[SerializeField]
		private string[]			m_schemeList			= new string[]{"unity", "mailto", "tel"};
		#endregion
	}
}
