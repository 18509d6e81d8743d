using UnityEngine;

namespace VacuumShaders.CurvedWorld.Water
{
	/// <summary>
	/// Calculate ShaderKeywords for Water shader to decide should vertices be displaced or not
	/// </summary>
	[ExecuteInEditMode]
	[RequireComponent(typeof(WaterBase))]
	[AddComponentMenu("VacuumShaders/Curved World/Water/Displace")]
	public class Displace : MonoBehaviour 
	{
		#region OnEnable Disable Awake
		
		/// <summary>
		/// Applies the keywords even while disabled, so the global state matches enabled from the
		/// start.
		/// </summary>
		public void Awake()
		{
			if(enabled)
			{
				OnEnable();
			}
			else
			{
				OnDisable();
			}
		}
		
		public void OnEnable()
		{
			// These are global keywords, so they affect every shader using them, not just this
			// water.
			Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
			Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
		}
		
		public void OnDisable()
		{
			Shader.EnableKeyword("WATER_VERTEX_DISPLACEMENT_OFF");
			Shader.DisableKeyword("WATER_VERTEX_DISPLACEMENT_ON");
		}
		
		#endregion
	}	
}
