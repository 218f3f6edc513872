// Stands in for NGUI's sliced sprite (NGUI is not available here): only the sprite type, which
// UITiledSprite overrides. It draws nothing.
public class UISlicedSprite : UnityEngine.MonoBehaviour
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
	}

	public virtual Type type { get { return Type.Sliced; } }
}
