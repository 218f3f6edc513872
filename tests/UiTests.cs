using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UiTests
{
	[Fact]
	public void ViewportFitsTheCornersTheSourceCameraSees()
	{
		Engine.Clear();
		Screen.width = 1000;
		Screen.height = 500;
		Camera source = new GameObject("Main Camera").AddComponent<Camera>();
		GameObject view = new GameObject("Viewport");
		Camera camera = view.AddComponent<Camera>();
		UIViewport viewport = view.AddComponent<UIViewport>();
		viewport.fullSize = 2;
		Engine.Frame(0.05f);
		Assert.Equal(new Rect(0, 0, 1, 1), camera.rect);
		Assert.Equal(5, camera.orthographicSize);

		viewport.topLeft = Corner(source, 100, 400);
		viewport.bottomRight = Corner(source, 300, 100);
		Engine.Frame(0.05f);
		Assert.Equal(0.1, camera.rect.x, 3);
		Assert.Equal(0.2, camera.rect.y, 3);
		Assert.Equal(0.2, camera.rect.width, 3);
		Assert.Equal(0.6, camera.rect.height, 3);
		Assert.Equal(1.2, camera.orthographicSize, 3);
	}

	static Transform Corner(Camera source, float x, float y)
	{
		Ray ray = source.ScreenPointToRay(new Vector3(x, y));
		Transform corner = new GameObject("Corner").transform;
		corner.position = ray.origin + ray.direction * 10;
		return corner;
	}

	[Fact]
	public void TiledSpriteReportsTiled()
	{
		Assert.Equal(UISlicedSprite.Type.Tiled, new GameObject("Sprite").AddComponent<UITiledSprite>().type);
	}

	[Fact]
	public void UtilsConvertBothWays()
	{
		Assert.Equal(new Vector3(1, 2, 0), new Vector2(1, 2).ToVector3());
		Assert.Equal(new Vector2(1, 2), new Vector3(1, 2, 3).ToVector2());
	}

	[Fact]
	public void TemplateHolderHidesItselfAndItsChildren()
	{
		Game game = Game.Build();
		Transform child = game.holder.transform.GetComponentsInChildren<Transform>()[1];
		child.gameObject.AddComponent<TemplateManager>();
		game.Play("2");
		Assert.False(game.holder.activeSelf);
		Assert.False(child.gameObject.activeInHierarchy);
		Assert.True(child.gameObject.activeSelf);
	}
}
