/*
 * Holds an inspector-set notification type, edited as a flag mask, on an NPDisabledFeatureDemo
 * subclass.
 */
using UnityEngine;
using VoxelBusters.Utility;

namespace VoxelBusters.NativePlugins.Demo
{
	public class RemoteNotificationTest : NPDisabledFeatureDemo
	{
		#region Fields
		
		[SerializeField, EnumMaskField(typeof(NotificationType))]
		private NotificationType					m_notificationType;
		#endregion
	}
}
