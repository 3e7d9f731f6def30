/*
 * Notification demo built on NPDisabledFeatureDemo, holding an inspector-chosen notification type,
 * edited as a flag mask, and an untyped ArrayList for scheduled notification IDs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using VoxelBusters.Utility;

namespace VoxelBusters.NativePlugins.Demo
{
	using UnityEngine;
	using UnityEngine.UI;
	using System.Collections;

	public class NotificationDemo : NPDisabledFeatureDemo
	{
		#region Fields

		[SerializeField, EnumMaskField(typeof(NotificationType))]
		private NotificationType				m_notificationType;
		private ArrayList						m_scheduledNotificationIDList		= new ArrayList();
		
		#endregion
	}
}
