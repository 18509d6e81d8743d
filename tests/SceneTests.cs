/*
 * Checks scene pieces through show, touch and screen output: fog colour, a bush that faces the
 * camera and hides after a tree touch, a pit that moves the player back, a level jump to the menu,
 * spinning bonuses and the water material. The last part builds a one-vertex Mesh directly to
 * check that MeshContainer copies its vertex array back only on Update.
 */
using UnityEngine;
using VacuumShaders.CurvedWorld.Water;
using Xunit;

public class SceneTests
{
	[Fact]
	public void ScenePiecesJumpRespawnFaceTheCameraAndSetTheFog ()
	{
		Play.Start ();
		Play.Level ("Level1");
		string output = Play.Do ("screen", "show Bush");
		Assert.Contains ("fog RGBA(0.600, 0.700, 0.800, 1.000)", output);
		Assert.Contains ("Bush active True, position (-10.00, 0.00, 0.00), rotation (0.00, 180.00, 0.00)", output);
		// An enabled Renderer prints nothing after its name; after the tree touch the same
		// component prints as disabled.
		Assert.Contains ("  Renderer: \n", output);
		output = Play.Do ("touch Tree", "run 0.1", "show Bush", "touch Pit", "show PlayerSetup");
		Assert.Contains ("Renderer (disabled)", output);
		// Touching the pit puts the player back at (-10, 0, -10).
		Assert.Contains ("PlayerSetup active True, position (-10.00, 0.00, -10.00)", output);
		output = Play.Do ("touch LevelJump", "run 0.1", "screen");
		Assert.Contains ("[scene] LevelsMenu", output);
		// Jumping out to the levels menu resets the fog colour to all zeros.
		Assert.Contains ("fog RGBA(0.000, 0.000, 0.000, 0.000)", output);
	}

	[Fact]
	public void BonusesSpinAndABonusThatHitsATreeMovesAway ()
	{
		Play.Start ();
		Play.Level ("Level26");
		Assert.Contains ("GoldCoin(Clone) active True, position (9.43, 0.00, 9.55), rotation (0.00, 151.00, 0.00)", Play.Do ("show GoldCoin(Clone)"));
		// One second later the coin has turned 90 degrees about Y, from 151 to 241, without
		// moving.
		Assert.Contains ("GoldCoin(Clone) active True, position (9.43, 0.00, 9.55), rotation (0.00, 241.00, 0.00)", Play.Do ("run 1", "show GoldCoin(Clone)"));
		// A coin that touches a tree is moved away, here to (-25, 10, 15).
		Assert.Contains ("GoldCoin(Clone) active True, position (-25.00, 10.00, 15.00)", Play.Do ("touch Tree GoldCoin(Clone)", "show GoldCoin(Clone)"));
	}

	[Fact]
	public void WaterSetsTheDisplacementKeywordsAndTheLightDirection ()
	{
		Play.Start ();
		Play.Level ("Level1");
		string output = Play.Do ("screen", "show Water");
		Assert.Contains ("shader keywords WATER_VERTEX_DISPLACEMENT_ON\n", output);
		Assert.Contains ("sharedMaterial=WaterMaterial _WorldLightDir=(-0.32, -0.77, 0.56, 0.00)", output);
		// Key Y switches the keyword to WATER_VERTEX_DISPLACEMENT_OFF.
		Assert.Contains ("shader keywords WATER_VERTEX_DISPLACEMENT_OFF\n", Play.Do ("key Y", "run 0.1", "screen"));

		Mesh mesh = new Mesh { vertices = new[] { Vector3.zero }, normals = new[] { Vector3.up } };
		MeshContainer container = new MeshContainer (mesh);
		// Editing the container's vertex copy leaves the mesh unchanged until Update writes it
		// back, and the normals survive that write.
		container.vertices [0] = Vector3.one;
		Assert.Equal (Vector3.zero, mesh.vertices [0]);
		container.Update ();
		Assert.Equal (Vector3.one, mesh.vertices [0]);
		Assert.Equal (Vector3.up, mesh.normals [0]);
	}
}
