/*
 * Keeps inspector-editable share content, an image, a message and a URL, for an
 * NPDisabledFeatureDemo subclass; the string defaults apply until the inspector overrides them.
 */
using UnityEngine;

namespace VoxelBusters.NativePlugins.Demo
{
	public class TwitterDemo : NPDisabledFeatureDemo
	{
		#region Fields
		
		[SerializeField]
		private Texture2D					m_shareImage;
		
		[SerializeField]
		private	string						m_shareMessage			= "this is what I wanted to share";
		
		[SerializeField]
		private	string						m_shareURL				= "http://www.voxelbusters.com";
		
		#endregion
	}
}
