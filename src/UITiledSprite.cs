/// <summary>
/// Sliced sprite variant whose type always reports Tiled, also running in edit mode.
/// </summary>
[UnityEngine.ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	public override Type type { get { return Type.Tiled; } }
}
