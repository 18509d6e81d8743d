using UnityEngine;

namespace VacuumShaders.CurvedWorld.Water
{
	public class WaterBase : MonoBehaviour
	{
		public Material sharedMaterial;
	}
}
