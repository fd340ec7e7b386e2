/*
 * Maps config ids to GameManager references set in the Inspector; LevelOrderByConfigId returns the
 * first entry whose id matches, or null when none does.
 */
using UnityEngine;
using System.Linq;

public class ABSettings : MonoBehaviour
{
	[System.Serializable]
	public class LevelOrderItem
	{
		public string configId;
		public GameManager gameManager;
	}
	
	public LevelOrderItem[] m_levelOrders;
	
	public GameManager LevelOrderByConfigId (string configId)
	{
		LevelOrderItem item = m_levelOrders.FirstOrDefault (x => x.configId.Equals (configId));
		return item != null ? item.gameManager : null;
	}
}
