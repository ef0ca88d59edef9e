// Stand-in for the minimap asset's item.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    public bool onMap = true;
    public void DestroyItem(bool icon) => onMap = false;
}
