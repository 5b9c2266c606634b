// Stand-in for the NGUI widgets, not NGUI itself: only the members that src/ and the example call.
using UnityEngine;

public class UIBasicSprite : MonoBehaviour
{
    public enum Flip
    {
        Nothing,
        Horizontally
    }

    public Color color = Color.white;
    public Flip flip;
}

public class UI2DSprite : UIBasicSprite
{
    public Sprite sprite2D;
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
    public Material material = new Material();
}

public class UIDragDropItem : MonoBehaviour
{
    // Puts the item under the surface it was dropped on; with none it stays where it is
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        if (surface)
            transform.parent = surface.transform;
    }
}
