using UnityEngine;

namespace VacuumShaders.CurvedWorld.Water
{
	/// <summary>
	/// Calculate ShaderKeywords for Water shader to decide should vertices be displaced or not. 
	/// Should be attached to same gameObject as WaterBase.cs
	/// </summary>
	[AddComponentMenu("VacuumShaders/Curved World/Water/GerstnerDisplace")]
	[ExecuteInEditMode]
	[RequireComponent(typeof(WaterBase))]
	public class GerstnerDisplace : Displace 
	{
	}	
}
