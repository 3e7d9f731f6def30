/*
 * Requests a screenshot named Screenshot.png on Start; GetScreenshotPath joins that same file name
 * onto Application.persistentDataPath.
 */
using UnityEngine;
using System.IO;

namespace VoxelBusters.NativePlugins.Demo
{
	public class Utility : MonoBehaviour
	{
		#region Unity Methods

		private void Start ()
		{
			Application.CaptureScreenshot("Screenshot.png");
		}

		#endregion

		#region Methods

		/// <summary>
		/// Only builds a path string; it does not check that the screenshot file exists there.
		/// </summary>
		public static string GetScreenshotPath ()
		{
			return Path.Combine(Application.persistentDataPath, "Screenshot.png");
		}

		#endregion
	}
}
