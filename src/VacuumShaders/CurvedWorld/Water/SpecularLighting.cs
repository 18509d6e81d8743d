using UnityEngine;

namespace VacuumShaders.CurvedWorld.Water
{
	/// <summary>
	/// Send light source direction to the _WorldLightDir property of the water material
	/// Should be attached to same gameObject as WaterBase.cs
	/// </summary>
	[RequireComponent(typeof(WaterBase))]
	[ExecuteInEditMode]
	[AddComponentMenu("VacuumShaders/Curved World/Water/SpecularLighting")]
	public class SpecularLighting : MonoBehaviour 
	{
		public Transform specularLight;

		WaterBase m_WaterBase;

		public void Start () 
		{
			m_WaterBase = (WaterBase)gameObject.GetComponent(typeof(WaterBase));
		}
		
		public void Update () 
		{
	        // Fetched again whenever it is missing or destroyed.
	        if(!m_WaterBase)
	        {
				m_WaterBase = (WaterBase)gameObject.GetComponent(typeof(WaterBase));
	        }	

			if(specularLight && m_WaterBase.sharedMaterial)
			{
				// Writes to the shared material, so every renderer using it gets this light
				// direction.
				m_WaterBase.sharedMaterial.SetVector("_WorldLightDir", specularLight.transform.forward);
			}
		}
	}
}
